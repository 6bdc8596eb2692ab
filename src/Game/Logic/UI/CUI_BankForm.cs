namespace Game.Logic
{
    public class CUI_BankForm
    {
        public void Appear()
        {
        }
    }
}
