namespace Game.Logic
{
    public class CUI_PianoForm
    {
        public void PlayPianoSound(byte soundIdx)
        {
        }
    }
}
