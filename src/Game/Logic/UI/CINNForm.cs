namespace Game.Logic
{
    public class CINNForm
    {
        public void Appear()
        {
        }

        public void OnShowStateChange()
        {
        }
    }
}
