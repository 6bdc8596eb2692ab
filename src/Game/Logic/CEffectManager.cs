namespace Game.Logic
{
    public class CEffectManager
    {
        public void PlaySleepEffect()
        {
        }
    }
}
