namespace Game.Data.DataMgrs
{
    public class CMovieDataMgr
    {
        private bool m_bPlaying;

        // 劇情動畫狀態回到未播放
        public void ResetMovieState()
        {
            m_bPlaying = false;
        }
    }
}
