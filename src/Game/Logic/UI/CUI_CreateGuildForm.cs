namespace Game.Logic
{
    public class CUI_CreateGuildForm
    {
        public void Appear()
        {
        }
    }
}
