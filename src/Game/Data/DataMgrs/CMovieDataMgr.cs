namespace Game.Data.DataMgrs
{
    public class CMovieDataMgr
    {
        public void ResetMovieState()
        {
        }
    }
}
