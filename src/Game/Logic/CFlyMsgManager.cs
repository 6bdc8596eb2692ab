namespace Game.Logic
{
    public class CFlyMsgManager
    {
        public void AddMsg(string msg)
        {
        }
    }
}
