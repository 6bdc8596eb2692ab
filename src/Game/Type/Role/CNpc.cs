namespace Game.Type.Role
{
    public class CNpc
    {
        public byte SportExp { get; set; }
    }
}
