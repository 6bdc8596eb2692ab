namespace Game.Data
{
    public static class TalkData
    {
        public static string GetTalkMemo(int id)
        {
            return null;
        }
    }
}
