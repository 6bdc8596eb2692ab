namespace Game.Logic
{
    public class CUI_GroupForm
    {
        public void OnShowStateChange()
        {
        }
    }
}
