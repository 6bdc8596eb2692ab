namespace Game.Logic
{
    public class CMoneyBankForm
    {
        public void Appear()
        {
        }
    }
}
