namespace Game.Logic
{
    public class CUI_AutoPlayForm
    {
        public void DoStopWork(bool bFlag)
        {
        }
    }
}
