namespace Game.Logic
{
    public class CUI_PkForm
    {
        public void Disappear()
        {
        }
    }
}
