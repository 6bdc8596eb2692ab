namespace Game.Logic
{
    public class CUI_StorageForm
    {
        public void DoReSetExpBox()
        {
        }
    }
}
