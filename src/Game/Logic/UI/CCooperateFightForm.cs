namespace Game.Logic
{
    public class CCooperateFightForm
    {
        public void Disappear()
        {
        }
    }
}
