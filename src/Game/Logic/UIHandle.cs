/*
 * Static registry of the game's form instances. Each form is a settable property that stays null
 * until something assigns it. It also holds an in-memory chat log. Handlers across the game reach
 * forms through it, as in UIHandle.AC_shortMsgForm.showMsg(text, 2.0f), so a form must be assigned
 * before any packet handler that uses it runs. Otherwise that handler throws
 * NullReferenceException.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Logic
{
    public static class UIHandle
    {
        /// <summary>
        /// Target of the two-second notices shown by the packet handlers in CUI_ChangeHouseForm,
        /// CUI_ComPoundForm and Cplayer.
        /// </summary>
        public static CAC_shortMsgForm AC_shortMsgForm { get; set; }
        public static CBlackMask BlackMask { get; set; }
        public static CCareerForm CareerForm { get; set; }
        public static CCatchDollsForm CatchDollsForm { get; set; }
        public static CCooperateFightForm CooperateFightForm { get; set; }
        public static CINNForm INNForm { get; set; }
        public static CMainForm MainForm { get; set; }
        public static CMaintainForm MaintainForm { get; set; }
        public static CMarioThirdFrom MarioThirdFrom { get; set; }
        public static CMoneyBankForm MoneyBankForm { get; set; }
        public static CRouteHappyForm RouteHappyForm { get; set; }
        public static CSaleToNpcForm SaleToNpcForm { get; set; }
        public static CSewingKitForm SewingKitForm { get; set; }
        public static CSlotmachForm1 SlotmachForm1 { get; set; }
        public static CSlotmachForm2 SlotmachForm2 { get; set; }
        public static CSlotmachForm3 SlotmachForm3 { get; set; }
        public static CTransportForm TransportForm { get; set; }
        public static CUI_ApronForm UI_ApronForm { get; set; }
        public static CUI_AutoPlayForm UI_AutoPlayForm { get; set; }
        public static CUI_BankForm UI_BankForm { get; set; }
        public static CUI_BlackBoardForm UI_BlackBoardForm { get; set; }
        /// <summary>
        /// CUI_BlessBallon derives from MonoBehaviour; GameObject.AddComponent is the path that
        /// registers such components and runs their Awake.
        /// </summary>
        public static CUI_BlessBallon UI_BlessBallon { get; set; }
        public static CUI_ChangeHouseForm UI_ChangeHouseForm { get; set; }
        public static CUI_ComPoundForm UI_ComPoundForm { get; set; }
        public static CUI_CreateGuildForm UI_CreateGuildForm { get; set; }
        public static CUI_GroupForm UI_GroupForm { get; set; }
        public static CUI_HotKeyForm UI_HotKeyForm { get; set; }
        public static CUI_ItemForm UI_ItemForm { get; set; }
        public static CUI_PianoForm UI_PianoForm { get; set; }
        public static CUI_PkForm UI_PkForm { get; set; }
        public static CUI_PokeGame UI_PokeGame { get; set; }
        public static CUI_StorageForm UI_StorageForm { get; set; }
        public static CUI_SystemForm UI_SystemForm { get; set; }
        /// <summary>
        /// Only one pending warning exists at a time, because CWarningMsgForm keeps a single
        /// callback pair.
        /// </summary>
        public static CWarningMsgForm WarningMsgForm { get; set; }

        // 聊天視窗: 收下一行訊息並顯示
        public static List<string> ChatMsgs = new List<string>();

        /// <summary>
        /// Appends each message to ChatMsgs in arrival order and logs it; nothing here removes
        /// entries.
        /// </summary>
        public static void ChatMsgFormAdd(int kind, string msg, int iSenderID)
        {
            ChatMsgs.Add(msg);
            Debug.Log("[聊天] " + msg);
        }
    }
}
