/*
 * Sits on a GameObject and builds the client's managers and UI forms in Awake, registering itself
 * as WL.GameManager. Each frame it services the connection and then hands buffered chat to the
 * chat window when IsGetChatPack is set. It also holds server-sent settings, the server ID,
 * per-function switches and four trade rules, each written by a receive method reading from
 * strPacket at iReadPos. The disconnect methods close the connection and then either load the
 * 0_Game scene or set the scene status back to the login screen.
 */
using System.Collections.Generic;
using UnityEngine;
using Game.Type;
using Game.Connect;
using Game.Data.DataMgrs;
using Game.Utility;

namespace Game.Logic
{
    public class CGameManager : MonoBehaviour
    {
        public CActivityListManage ActivityListManage { get; set; }
        public CAdvertisementManager AdvertisementManager { get; set; }
        public CAutoGatherManage AutoGatherManage { get; set; }
        public CBlackNameListManager BlackNameListManager { get; set; }
        public CCampManager CampManager { get; set; }
        public CCastleManage CastleManage { get; set; }
        public CChangeBodyManager ChangeBodyManager { get; set; }
        public CConfuseStoneManager ConfuseStoneManager { get; set; }
        public CConundrumGameMgr ConundrumGameMgr { get; set; }
        public CCooperateFightManager CooperateFightManager { get; set; }
        public RGameStatus CurrGameStatus { get; set; }
        public CDismantleManager DismantleManager { get; set; }
        public CDuplicationManager DuplicationManager { get; set; }
        public CEffectManager EffectManager { get; set; }
        public CEmotiomActionManager EmotiomActionManager { get; set; }
        public CEquipManage EquipManage { get; set; }
        public CEventManage EventManage { get; set; }
        public CExchangeCardManager ExchangeCardManager { get; set; }
        public CConnect FConnect { get; set; }
        public CFightManage FightManage { get; set; }
        public CFireWorksManager FireWorksManager { get; set; }
        public CFlyMsgManager FlyMsgManager { get; set; }
        public CFNpcManage FNpcManage { get; set; }
        public CFriendManager FriendManager { get; set; }
        public CGoodManager GoodManager { get; set; }
        public CGPSManager GPSManager { get; set; }
        public CHangingNetManager HangingNetManager { get; set; }
        public CHumManage HumManage { get; set; }
        public CIdleNpcInHouseManager IdleNpcInHouseManager { get; set; }
        public CINNManager INNManager { get; set; }
        public CLostPropertyManager LostPropertyManager { get; set; }
        public CLuckyBagManager LuckyBagManager { get; set; }
        public CMissionGuide MissionGuide { get; set; }
        public CMovieDataMgr MovieDataMgr { get; set; }
        public CNowLoadingPicMgr NowLoadingPicMgr { get; set; }
        public COnlineLotteryManager OnlineLotteryManager { get; set; }
        public COrganManager OrganManager { get; set; }
        public COrgOccupiedBattleMgr OrgOccupiedBattleMgr { get; set; }
        public CPetCareerManager PetCareerManager { get; set; }
        public CPetRebornManager PetRebornManager { get; set; }
        public CPillarManage PillarManage { get; set; }
        public CPkManager PkManager { get; set; }
        public CPotentialEnergyManager PotentialEnergyManager { get; set; }
        public CRepairVehicleManager RepairVehicleManager { get; set; }
        public float ServerTime { get; set; }
        public CShoppingManager ShoppingManager { get; set; }
        public CSmithingManager SmithingManager { get; set; }
        public CSportManage SportManage { get; set; }
        public CStarSystemManager StarSystemManager { get; set; }
        public CStorageManager StorageManager { get; set; }
        public CTeamManager TeamManager { get; set; }
        public CThingManage ThingManage { get; set; }
        public CTradeItemManager TradeItemManager { get; set; }
        public CTrafficOrgManager TrafficOrgManager { get; set; }
        public CUILogin UILogin { get; set; }
        public CUpgradeAbilityManage UpgradeAbilityManage { get; set; }
        public CVenderManager VenderManager { get; set; }
        public CWeddingManager WeddingManager { get; set; }

        public string UpgradeAPKURL = "http://localhost/Program.apk";

        private void Awake()
        {
            // WL.GameManager is set before any manager or form is built, so anything created below
            // can already reach this instance.
            WL.GameManager = this;
            WL.DebugLog = new CDebugLog();
            // These five are attached as components on this GameObject and are destroyed with it;
            // the managers after them are plain objects made with new.
            FConnect = gameObject.AddComponent<CConnect>();
            gameObject.AddComponent<CMemoryManager>();
            UILogin = gameObject.AddComponent<CUILogin>();
            MissionGuide = gameObject.AddComponent<CMissionGuide>();
            FireWorksManager = gameObject.AddComponent<CFireWorksManager>();
            ActivityListManage = new CActivityListManage();
            AdvertisementManager = new CAdvertisementManager();
            AutoGatherManage = new CAutoGatherManage();
            BlackNameListManager = new CBlackNameListManager();
            CampManager = new CCampManager();
            CastleManage = new CCastleManage();
            ChangeBodyManager = new CChangeBodyManager();
            ConfuseStoneManager = new CConfuseStoneManager();
            ConundrumGameMgr = new CConundrumGameMgr();
            CooperateFightManager = new CCooperateFightManager();
            DismantleManager = new CDismantleManager();
            DuplicationManager = new CDuplicationManager();
            EffectManager = new CEffectManager();
            EmotiomActionManager = new CEmotiomActionManager();
            EquipManage = new CEquipManage();
            EventManage = new CEventManage();
            ExchangeCardManager = new CExchangeCardManager();
            FightManage = new CFightManage();
            FlyMsgManager = new CFlyMsgManager();
            FNpcManage = new CFNpcManage();
            FriendManager = new CFriendManager();
            GoodManager = new CGoodManager();
            GPSManager = new CGPSManager();
            HangingNetManager = new CHangingNetManager();
            HumManage = new CHumManage();
            IdleNpcInHouseManager = new CIdleNpcInHouseManager();
            INNManager = new CINNManager();
            LostPropertyManager = new CLostPropertyManager();
            LuckyBagManager = new CLuckyBagManager();
            MovieDataMgr = new CMovieDataMgr();
            NowLoadingPicMgr = new CNowLoadingPicMgr();
            OnlineLotteryManager = new COnlineLotteryManager();
            OrganManager = new COrganManager();
            OrgOccupiedBattleMgr = new COrgOccupiedBattleMgr();
            PetCareerManager = new CPetCareerManager();
            PetRebornManager = new CPetRebornManager();
            PillarManage = new CPillarManage();
            PkManager = new CPkManager();
            PotentialEnergyManager = new CPotentialEnergyManager();
            RepairVehicleManager = new CRepairVehicleManager();
            ShoppingManager = new CShoppingManager();
            SmithingManager = new CSmithingManager();
            SportManage = new CSportManage();
            StarSystemManager = new CStarSystemManager();
            StorageManager = new CStorageManager();
            TeamManager = new CTeamManager();
            ThingManage = new CThingManage();
            TradeItemManager = new CTradeItemManager();
            TrafficOrgManager = new CTrafficOrgManager();
            UpgradeAbilityManage = new CUpgradeAbilityManage();
            VenderManager = new CVenderManager();
            WeddingManager = new CWeddingManager();
            CMaidManager.Instance = new CMaidManager();
            CUtensilManage.Instance = new CUtensilManage();
            // ChatListBuff starts empty here; each flush in ChatListToForm replaces it with a
            // fresh list.
            ChatListBuff = new List<string>();
            UIHandle.AC_shortMsgForm = new CAC_shortMsgForm();
            UIHandle.BlackMask = new CBlackMask();
            UIHandle.CareerForm = new CCareerForm();
            UIHandle.INNForm = new CINNForm();
            UIHandle.MoneyBankForm = new CMoneyBankForm();
            UIHandle.SaleToNpcForm = new CSaleToNpcForm();
            UIHandle.SewingKitForm = new CSewingKitForm();
            UIHandle.TransportForm = new CTransportForm();
            UIHandle.UI_ApronForm = new CUI_ApronForm();
            UIHandle.UI_BankForm = new CUI_BankForm();
            UIHandle.UI_BlackBoardForm = new CUI_BlackBoardForm();
            UIHandle.UI_ChangeHouseForm = new CUI_ChangeHouseForm();
            UIHandle.UI_ComPoundForm = new CUI_ComPoundForm();
            UIHandle.UI_HotKeyForm = new CUI_HotKeyForm();
            UIHandle.UI_ItemForm = new CUI_ItemForm();
            UIHandle.UI_PianoForm = new CUI_PianoForm();
            UIHandle.UI_PokeGame = new CUI_PokeGame();
            UIHandle.WarningMsgForm = new CWarningMsgForm();
            UIHandle.UI_CreateGuildForm = new CUI_CreateGuildForm();
            // One CMainForm object is shared by UIHandle.MainForm and CMainForm.Instance.
            UIHandle.MainForm = CMainForm.Instance = new CMainForm();
            Flags.Systems = new CSystems();
        }

        private void Update()
        {
            // The connection is serviced first each frame; buffered chat is handed over
            // afterwards, and only when IsGetChatPack is set.
            FConnect.DoUpdate();
            if (IsGetChatPack)
                ChatListToForm();
        }

        // 執行檔版本不符: 把下載頁交給主機
        public void CallUpgradeAPK()
        {
            Application.OpenURL(UpgradeAPKURL);
        }

        // 資料檔版本不符: 回到 0_Game 重新下載
        public void DisconnectTo0_Game()
        {
            FConnect.DoDisconnect();
            Application.LoadLevel("0_Game");
        }

        public void DisconnectToLogin()
        {
            FConnect.DoDisconnect();
            // Only the scene status changes: the whole status is read into a local, edited and
            // assigned back, so its other fields keep their values.
            RGameStatus tStatus = CurrGameStatus;
            tStatus.SceneStatus = E_GameScene.LoginScreen;
            CurrGameStatus = tStatus;
            Debug.Log("登录画面");
        }

        public void OnQuit()
        {
            Application.Quit();
        }

        public byte ServerID { get { return m_byServerID; } } private byte m_byServerID;
        /// <summary>
        /// A function number never received has no key here, so lookups need ContainsKey or
        /// TryGetValue rather than the indexer.
        /// </summary>
        public Dictionary<byte, bool> FunctionSwitch { get { return m_FunctionSwitch; } } private Dictionary<byte, bool> m_FunctionSwitch = new Dictionary<byte, bool>();
        // 交易規則: 0 上架, 1 擺攤, 2 賣給NPC, 3 玩家間交易
        public byte[] TradeRules { get { return m_TradeRules; } } private byte[] m_TradeRules = new byte[4];

        // 等待中的聊天封包 (頻道, 文字) 交給聊天視窗
        private void ChatListToForm()
        {
            // The buffer is swapped for a new list and the flag cleared before the chats are
            // handed over, so anything added to ChatListBuff meanwhile waits for the next flush
            // instead of changing the list being enumerated.
            List<string> tChats = ChatListBuff;
            ChatListBuff = new List<string>();
            IsGetChatPack = false;
            foreach (string strChat in tChats)
            {
                // strChat[0] is the channel and is passed through as a number; the text string is
                // read from position 1.
                int iReadPos = 1;
                UIHandle.ChatMsgFormAdd(strChat[0], CBaseConnect.PacketReadOne<string>(strChat, ref iReadPos), 0);
            }
        }

        private void RevTradeRule(int iRule, string strPacket, ref int iReadPos)
        {
            // Shown callers pass only 0 to 3, the four slots of m_TradeRules.
            m_TradeRules[iRule] = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        public List<string> ChatListBuff { get; set; }
        public bool IsGetChatPack { get; set; }
        public bool isReview;

        // 系統訊息文字
        public void AddSys2Msg(string strPacket, ref int iReadPos)
        {
            // The text always goes to the chat window under the system kind, not under a channel
            // read from the packet.
            UIHandle.ChatMsgFormAdd((int)EStringShowInfoKind.ES_SYSTEM, CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 0);
        }

        // 功能編號, 開關 (0 關)
        public void RevFunctionSwitch(string strPacket, ref int iReadPos)
        {
            byte byFunction = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            // Any nonzero byte turns the function on; a later packet for the same function
            // overwrites the earlier value.
            m_FunctionSwitch[byFunction] = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) != 0;
        }

        public void RevPlayersTradeRule(string strPacket, ref int iReadPos)
        {
            RevTradeRule(3, strPacket, ref iReadPos);
        }

        public void RevSellToNpcTradeRule(string strPacket, ref int iReadPos)
        {
            RevTradeRule(2, strPacket, ref iReadPos);
        }

        public void RevServerID(string strPacket)
        {
            // Reading starts at 1, past the packet's kind byte, since this handler is given no
            // read position.
            int iReadPos = 1;
            m_byServerID = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        public void RevShelfTradeRule(string strPacket, ref int iReadPos)
        {
            RevTradeRule(0, strPacket, ref iReadPos);
        }

        // 四項規則依序
        public void RevTradeRules(string strPacket, ref int iReadPos)
        {
            // Reads four bytes in slot order 0 to 3, the same slots the single-rule handlers write
            // one at a time.
            for (int i = 0; i < m_TradeRules.Length; i++)
                RevTradeRule(i, strPacket, ref iReadPos);
        }

        public void RevVenderTradeRule(string strPacket, ref int iReadPos)
        {
            RevTradeRule(1, strPacket, ref iReadPos);
        }
    }
}
