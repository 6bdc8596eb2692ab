/*
 * Offers ResetMovieState, whose body is empty, so calling it changes no state.
 */
namespace Game.Data.DataMgrs
{
    public class CMovieDataMgr
    {
        // 劇情動畫的播放屬引擎, 這裡沒有動畫狀態可重設
        public void ResetMovieState()
        {
        }
    }
}
