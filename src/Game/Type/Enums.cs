/*
 * Enums shared across the game; members count up from 0, so the first listed member of each is
 * what an uninitialised field holds.
 */
namespace Game.Type
{
    public enum E_GameScene { LoginScreen, GameScene };
    public enum E_LoadingStatus { Complete, Loading };
    public enum E_PacketReadType { eByte, eWord, eInt, eFloat };
    public enum EStringShowInfoKind { ES_SYSTEM };
    public enum E_Pose { Stand, Sit };
    public enum E_CareerFormType { Balance, Fight, Magic };
    public enum E_WarType { War_Event };
    public enum E_NpcStoreKind { Thing, Equip };
    public enum E_SleepState { Black };
}
