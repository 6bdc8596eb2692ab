/*
 * Keeps one game-server connection alive and turns each incoming server packet into calls on the
 * game's managers, the local player and the UI forms. An outside owner drives it by calling
 * DoUpdate once per frame. That call runs UpdateConnectState to decide whether the link still
 * counts as live, which may send a keep-alive or raise the lost-connection box. It then pumps the
 * socket, and HandleRevMessage pops queued string packets and hands each one to RevMessage. A
 * packet is a string whose first character is a type and whose next character is a kind;
 * RevMessage switches on both and passes the rest, with a shared read position, to the matching
 * handler. The connection state, the last-receive time and the pending disconnect text are shared
 * between the receive path and the per-frame check, so the check can reuse a reason the server
 * sent earlier.
 */
using System;
using System.Text;
using UnityEngine;
using Game.Type;
using Game.Type.Role;
using Game.Logic;
using Game.Data.DataMgrs;
using Game.Data;
using Game.Utility;

namespace Game.Connect
{
    /// <summary>
    /// Unity calls only Awake and OnDestroy on this component. Its per-frame work lives in
    /// DoUpdate, which is not a Unity message, so whatever owns this component must call DoUpdate
    /// every frame or no packet is ever sent, received or dispatched.
    /// </summary>
    public class CConnect : MonoBehaviour
    {
        #region Property
        /// <summary>
        /// Lifecycle of the link as tracked by this class. NotStart is the default and is restored
        /// by DoDisconnect. GSAccept is set when DoConnect finds the socket enabled. Connected
        /// follows after the first packet is dispatched. Broken is set when UpdateConnectState
        /// gives up on the link. Only GSAccept and Connected let a frame go on to pump and drain
        /// the socket.
        /// </summary>
        internal enum E_ConnectStatus { NotStart, GSAccept, Connected, Broken };
        /// <summary>
        /// Time.time of the most recent packet handed to RevMessage. It is written nowhere else, so
        /// sending (including the keep-alive) does not move it; only incoming traffic pushes back
        /// both the keep-alive and the idle-timeout checks. It is 0 until the first packet arrives.
        /// </summary>
        private float m_LastRevTime;
        /// <summary>
        /// Created in Awake and set to null in OnDestroy. The send methods, HandleRevMessage and
        /// DoDisconnect return early or skip work when it is null.
        /// </summary>
        public GameSocket MySocket { get { return m_tGameSocket; } private set { m_tGameSocket = value; } } private GameSocket m_tGameSocket;
        /// <summary>
        /// Only this class changes the state, through the private setter: DoConnect,
        /// HandleRevMessage, UpdateConnectState and DoDisconnect each move it along the lifecycle
        /// described on the enum.
        /// </summary>
        internal E_ConnectStatus FConnState { get { return meConnState; } private set { meConnState = value; } } private E_ConnectStatus meConnState;
        /// <summary>
        /// True exactly in the two states where UpdateConnectState keeps checking timeouts instead
        /// of returning false at once. NotStart and Broken both read as false.
        /// </summary>
        public bool IsConnecting { get { return (FConnState == E_ConnectStatus.GSAccept || FConnState == E_ConnectStatus.Connected); } }
        /// <summary>
        /// Action wired to the confirm button of the lost-connection box. When UpdateConnectState
        /// finds it null, it fills in WL.GameManager.DisconnectToLogin. It is cleared again after
        /// the box is raised, so a value set by other code applies to one loss only.
        /// </summary>
        public System.Action FLostConnDo;
        /// <summary>
        /// This class only ever sets this flag to true, in the type 0 / kind 65 path. While it is
        /// true, UpdateConnectState returns false every frame, so the socket is neither pumped nor
        /// drained until other code clears it.
        /// </summary>
        public bool bStartTo0_Game;
        /// <summary>
        /// Disconnect reason text left by a type 0 packet for UpdateConnectState to show when it
        /// later finds the link down. UpdateConnectState empties it after use, and an empty value
        /// makes it fall back to its generic lost-connection text.
        /// </summary>
        public string StringShowMsg { get { return m_StringShowMsg; } set { m_StringShowMsg = value; } }
        /// <summary>
        /// Starts empty so that a loss with no server-sent reason shows the generic text.
        /// </summary>
        private string m_StringShowMsg = string.Empty;
        #endregion

        #region Method
        /// <summary>
        /// Seconds without any received packet before the link is treated as lost; the check is
        /// skipped on the login screen.
        /// </summary>
        private float C_ChkDisConnectTime = 300.0f;		// 五分鐘
        /// <summary>
        /// Keep-alive threshold. It sits 15 seconds under the idle cutoff (300 - 285 = 15), so a
        /// type 0 packet goes out before the cutoff would fire. It must stay smaller than
        /// C_ChkDisConnectTime or the keep-alive can never arrive in time.
        /// </summary>
        private float C_SendChkTime = 285.0f;		// 四分四十五秒

        /// <summary>
        /// The Unity WWW request is created in the field initializer, so it starts when the
        /// component is constructed, before Awake. Nothing here waits for it to finish.
        /// </summary>
        private UnityEngine.WWW awww = new WWW("http://ip.3322.org/");
        /// <summary>
        /// Reads whatever body the request above holds at the moment of the call; it does not wait
        /// for completion.
        /// </summary>
        public string MyIP
        {
            get
            {
                // Strips every line feed, so a body of "abc\n" becomes "abc". Carriage returns are
                // left in place.
                return awww.text.Replace("\n", string.Empty);
            }
        }

        /// <summary>
        /// Runs once when Unity wakes the component, before any DoConnect call can reach the
        /// socket.
        /// </summary>
        private void Awake()
        {
            // DoConnect calls SetConnect and Connect on this object without its own null check, so
            // the socket has to exist by the time a connection is requested.
            MySocket = new GameSocket(false);
        }

        private void OnDestroy()
        {
            // Closes the link while the socket reference is still set, then removes the debug line
            // registered under this owner, and only then drops the reference.
            DoDisconnect();
            // Removes the on-screen line that UpdateScreenDebugMsg registered with this component
            // as owner.
            CGame.LeaveScreenPermentMsg(this);
            m_tGameSocket = null;
        }

        /// <summary>
        /// Per-frame entry point. The order matters: the debug line is refreshed, then the state
        /// check may send a keep-alive or give up on the link, and only if it returns true is the
        /// socket updated and its queue drained. A false result leaves any queued packets where
        /// they are for a later frame.
        /// </summary>
        public void DoUpdate()
        {
            UpdateScreenDebugMsg();
            // A false result covers a halted download, a link that is not live, and a link just
            // declared lost. In every such case the socket is not pumped this frame.
            if (!UpdateConnectState())
                return;

            // MySocket.Update is called before the queue is drained, within the same DoUpdate
            // call.
            if (MySocket != null)
                MySocket.Update();

            // Dispatches queued packets. It may stop early, with packets left in the queue, when a
            // scene load is in progress or the per-frame cap is hit.
            HandleRevMessage();
        }

        private void UpdateScreenDebugMsg()
        {
            if (WL.IsDeveLogConnect)
                CGame.SetScreenPermentMsg(this, 1, "連線狀態: " + FConnState.ToString());
        }

        /// <summary>
        /// Returns true only when the link is in GSAccept or Connected and has neither dropped nor
        /// gone idle too long. Along the way it may send a type 0 keep-alive through
        /// WL.GameManager.FConnect once C_SendChkTime has passed since m_LastRevTime. On loss it
        /// raises the lost-connection box and sets Broken, which makes later frames return false at
        /// the live-state check. bStartTo0_Game short-circuits everything.
        /// </summary>
        private bool UpdateConnectState()
        {
            // Set by the kind 65 data-version disconnect. From then on nothing is checked or
            // drained, so neither the keep-alive nor the lost-connection box can fire on top of
            // the re-download prompt.
            if (bStartTo0_Game) return false;

            // This auto-play relogin check runs only once the link is already Broken.
            if (FConnState == E_ConnectStatus.Broken)
            {
                // Applies only in the in-game scene and only when the socket is gone or reports
                // itself disabled; on other scenes a Broken link just falls through to the
                // live-state check and returns false.
                if (WL.GameManager.CurrGameStatus.SceneStatus == E_GameScene.GameScene
                    && (MySocket == null || MySocket.Enable() == false))
                {
                    // Only an auto-play session flagged for relogin goes straight back to the
                    // login flow; otherwise the Broken link stays idle.
                    if (Flags.AutoPlay != null && Flags.AutoPlay.mbIsRelogin)
                    {
                        WL.GameManager.DisconnectToLogin();
                        // Returns right away so the live-state check below is not reached this
                        // frame.
                        return false;
                    }
                }
            }

            // 遊戲還沒開始或是沒有連線
            if (FConnState != E_ConnectStatus.Connected && FConnState != E_ConnectStatus.GSAccept)
                return false;

            // 假如四分四十五秒沒作動, 則送心跳包
            if (g_Func.IsOnTime(m_LastRevTime, C_SendChkTime))
                WL.GameManager.FConnect.SedMessage(0, string.Empty);
            
            // 五分鐘沒動作 或 斷線時自動將訊息框關掉
            if (MySocket == null || MySocket.Enable() == false ||
                (WL.GameManager.CurrGameStatus.SceneStatus != E_GameScene.LoginScreen
                && g_Func.IsOnTime(m_LastRevTime, C_ChkDisConnectTime)))
            {
                // Reached when the socket is null or disabled on any scene, or when more than
                // C_ChkDisConnectTime has passed since the last packet on any scene except the
                // login screen. Idle time alone therefore never ends a session on the login
                // screen, while a dead socket always does. A missing confirm action defaults to
                // returning to login.
                if (FLostConnDo == null)
                    FLostConnDo = WL.GameManager.DisconnectToLogin;
                // When the maintenance form has flagged its own message as shown, that flag is
                // cleared and the client goes straight to login with no extra box, so the player
                // does not get a second popup over the maintenance one.
                if (UIHandle.MaintainForm != null && UIHandle.MaintainForm.mbShowMSMsg)
                {
                    // Cleared before the jump so the next loss goes through the normal box path.
                    UIHandle.MaintainForm.mbShowMSMsg = false;
                    WL.GameManager.DisconnectToLogin();
                }
                else
                {
                    // An empty reason shows the generic lost-connection text. The kind 17 version
                    // text is skipped because RevMessage already raised the upgrade box for it,
                    // and a second box would replace the upgrade action with FLostConnDo. Any
                    // other stored reason is shown again with FLostConnDo as its confirm action.
                    if (StringShowMsg == string.Empty)
                        UIHandle.WarningMsgForm.showMsg(FLostConnDo, null, "与服务器连线中断");
                    else if (StringShowMsg != "版本不符，请按下确定进行执行档更新")
                        UIHandle.WarningMsgForm.showMsg(FLostConnDo, null, StringShowMsg);
                    // Registers the black mask with this component as owner. This happens in every
                    // non-maintenance case, including the kind 17 case where no new box is raised
                    // here.
                    UIHandle.BlackMask.RegisterAppear(this);
                }

                // Turns off the "PreNowLoading" indicator if the login UI exists, so a loss during
                // login does not leave the spinner running.
                if (WL.GameManager.UILogin)
                    WL.GameManager.UILogin.SetLoginNowLoading(false, "PreNowLoading");
                // The reason and the confirm action are consumed here, so the next loss starts
                // from the defaults.
                StringShowMsg = string.Empty;
                FLostConnDo = null;
                // Broken makes the next frames return false at the live-state check, so this block
                // and its box run once per loss.
                FConnState = E_ConnectStatus.Broken;
                // Returns false so DoUpdate skips pumping and draining the socket on the frame the
                // link is declared lost.
                return false;
            }
            // The link is live, so DoUpdate goes on to pump the socket and drain packets.
            return true;
        }

        /// <summary>
        /// Drains the socket's string queue one packet at a time. Each packet's first character is
        /// taken as the type, and the rest, starting with the kind character, goes to RevMessage.
        /// The loop stops on an empty pop, on a load that is not complete, or after 1000 packets;
        /// anything left stays queued for the next DoUpdate.
        /// </summary>
        private void HandleRevMessage()
        {
            // Nothing to drain without a socket; the state is left unchanged.
            if (MySocket == null) return;

            // 做MessageHandle
            int nCount = 0;
            // The loading status is re-read before every packet, so a handler that starts a scene
            // change stops the loop right after that packet and the following packets wait until
            // loading reports Complete.
            while (WL.GameManager.CurrGameStatus.LoadingStatus == E_LoadingStatus.Complete)		// 當遊戲有更換場景時就不再做MSG Handle了
            {
                // The cap is checked before the pop: at most 1000 packets are dispatched per call,
                // and the 1001st pass breaks before popping, so no packet is lost.
                if (++nCount > 1000) break;		// 可能cm 出現負數封包造成Loop

                // Removes the packet from the socket's queue; from here on this method owns it.
                string strPacket = MySocket.PopStringMsg();

                // An empty string means the queue is drained. A null result is treated the same
                // way.
                if (string.IsNullOrEmpty(strPacket)) break;

                // Used only to read the type; this index is not reused afterwards.
                int nReadIdx = 0;
                // Reads the type from the first character.
                byte type = CBaseConnect.PacketReadOne<byte>(strPacket, ref nReadIdx);

                // Drops the first character so RevMessage sees a string that begins with the kind.
                // This assumes the type takes exactly one character, matching how SedMessage
                // writes it with ByteToChar. A one-character packet becomes an empty string, for
                // which RevMessage leaves the kind at 0.
                strPacket = strPacket.Substring(1, strPacket.Length - 1);
                // Exceptions thrown by handlers are caught inside RevMessage, so a bad packet does
                // not stop the loop.
                RevMessage(type, strPacket);

                // The first packet that is fully dispatched after DoConnect promotes GSAccept to
                // Connected. Later packets leave the state alone.
                if (this.FConnState == E_ConnectStatus.GSAccept)
                {
                    this.FConnState = E_ConnectStatus.Connected;
                }
            }
        }

        /// <summary>
        /// Drops any current link, points the socket at ip:port, connects, and reports whether the
        /// socket is enabled afterwards. The state becomes GSAccept only on success; on failure it
        /// keeps its previous value, so a Broken link stays Broken. The port is cast unchecked to
        /// ushort, so 70000 becomes 70000 - 65536 = 4464.
        /// </summary>
        public bool DoConnect(string ip, int port)
        {
            // Closes the old link before the endpoint is changed, so the socket is not reconnected
            // to a new endpoint while the old link is still open.
            if (MySocket != null)
                MySocket.Disconnect();
            // The null check above does not cover this call; the socket created in Awake has to
            // exist here.
            MySocket.SetConnect(ip, (ushort)port);

            MySocket.Connect();
            
            // GSAccept is what lets UpdateConnectState start checking timeouts and draining
            // packets on the next DoUpdate.
            if (MySocket.Enable()) FConnState = E_ConnectStatus.GSAccept;
            
            // Enable is queried a second time rather than reusing the earlier result, so the
            // return reflects the socket as it is at this line.
            return MySocket.Enable();
        }

        /// <summary>
        /// Closes the socket, and resets the state to NotStart only if the socket reports itself
        /// disabled afterwards. If it still reports enabled, or the socket is null, the state is
        /// left as it was.
        /// </summary>
        public void DoDisconnect()
        {
            if (MySocket != null)
                MySocket.Disconnect();
            // With the state at NotStart, UpdateConnectState returns false at its live-state
            // check, so no lost-connection box is raised for a disconnect the client asked for.
            if (MySocket != null && MySocket.Enable() == false)
                FConnState = E_ConnectStatus.NotStart;
        }

        /// <summary>
        /// Sends a packet of the form type character, kind character, payload. This matches the
        /// receive layout, where HandleRevMessage strips the type and RevMessage reads the kind
        /// first. Does nothing without a socket. The payload defaults to empty, giving a
        /// two-character packet.
        /// </summary>
        public void SedMessage(byte byType, byte byKind, string strPacket = "")
        {
            if (MySocket == null) return;

            // A fresh builder is used per call, so concurrent state is not shared between sends.
            StringBuilder sDataTmp = new StringBuilder();

            // Each byte goes through CBaseConnect.ByteToChar so that it takes one character, which
            // is what the receiving side's single-character Substring relies on.
            sDataTmp.Append(CBaseConnect.ByteToChar(byType));
            sDataTmp.Append(CBaseConnect.ByteToChar(byKind));
            // The payload is appended as is; any fields inside it must already be encoded by the
            // caller.
            sDataTmp.Append(strPacket);

            // Hands the whole string to the socket in one call, so type, kind and payload go out
            // together.
            MySocket.SendPacket(sDataTmp.ToString());
        }

        /// <summary>
        /// Sends only a type character followed by the payload, with no separate kind. The
        /// keep-alive and the type 0 replies in RevMessage use this overload with an empty payload,
        /// which gives a one-character packet. Does nothing without a socket.
        /// </summary>
        public void SedMessage(byte byType, string strPacket)
        {
            if (MySocket == null) return;

            StringBuilder sDataTmp = new StringBuilder();

            sDataTmp.Append(CBaseConnect.ByteToChar(byType));
            // With an empty payload the packet is just the type character.
            sDataTmp.Append(strPacket);

            MySocket.SendPacket(sDataTmp.ToString());
        }

        /// <summary>
        /// Dispatches one packet by its type AType and, for most types, by the kind read from the
        /// first character of strPacket. Handlers that take ref iReadPos continue reading after the
        /// kind. Handlers that take only strPacket get the string with the kind still at its front
        /// and must skip it themselves. Every exception thrown while dispatching is caught and
        /// logged at the end, so one bad packet is dropped without stopping the drain loop.
        /// </summary>
        public void RevMessage(byte AType, string strPacket)
        {
            // Scratch values shared by many cases. A nested read reuses them, so nothing is
            // carried from one packet to the next.
            byte byTemp = 0, byTemp2 = 0;
            // iReadPos is the cursor shared with every handler that takes it by ref; each read
            // moves it forward.
            int iReadPos = 0, iTemp = 0, iTemp2 = 0;
            byte byKind = 0, byKind2 = 0, by1 = 0;
            
            byte by2 = 0;
            string sMsg = string.Empty;

            try
            {
                // An empty packet leaves byKind at 0 and iReadPos at 0, so it is dispatched as
                // kind 0 of its type.
                if (strPacket.Length > 0)
                    byKind = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);

                // The confirm actions for the popups below, built on every call. wmFunc returns to
                // login, wmBack0_Game returns to the download stage, and wmUpgrade starts the app
                // upgrade.
                Action wmFunc = new Action(delegate()
                {
                    WL.GameManager.DisconnectToLogin();
                });
                Action wmBack0_Game = new Action(delegate()
                {
                    WL.GameManager.DisconnectTo0_Game();
                });
                Action wmUpgrade = new Action(delegate()
                {
                    WL.GameManager.CallUpgradeAPK();
                });
                // The local player is created on demand before any case runs, so handlers that use
                // WL.InGamePlayer directly get a player object even for the first login packets.
                if (WL.InGamePlayer == null)
                    WL.GameManager.HumManage.LoginCallCreatePlayer();

                // Local alias used by the fight-start, event, mission and career cases.
                Cplayer Player = WL.InGamePlayer;

                CBasePlayer TBasePlayer = null;
                // Stamped before dispatch, so any packet of any type, including one whose handler
                // throws, resets both the keep-alive and the idle-timeout clocks in
                // UpdateConnectState.
                m_LastRevTime = Time.time;
                // The outer switch picks a subsystem by type. A type with no case is dropped
                // silently, apart from the receive time stamp above.
                switch (AType)
                {
                    // Server-initiated disconnect. The kind picks a reason text, the second switch
                    // below picks which popup and action go with it, and the text is then kept in
                    // StringShowMsg for the per-frame check.
                    case 0:		//430 斷線
                        sMsg = string.Empty;
                        // Kinds 1 to 77 each map to a fixed reason text.
                        switch (byKind)
                        {
                            case 1:
                                sMsg = "封包资料太多断线";
                                break;
                            case 2:
                                sMsg = "抽问答错三次断线";
                                break;
                            case 3:
                                sMsg = "Login三次错误";
                                break;
                            case 4:
                                sMsg = "被Server踢下线";
                                break;
                            case 5:
                                sMsg = "发现违规的事件断线1";
                                break;
                            case 6:
                                sMsg = "发现违规的事件断线2";
                                break;
                            case 7:
                                sMsg = "查不到事件可做,断线";
                                break;
                            case 8:
                                sMsg = "无法预期的触发,断线";
                                break;
                            case 9:
                                sMsg = "事件表档版本不符";
                                break;
                            case 10:
                                sMsg = "因查表错误断线";
                                break;
                            case 11:
                                sMsg = "走到障碍点断线";
                                break;
                            case 12:
                                sMsg = "按下地雷不合法";
                                break;
                            case 13:
                                sMsg = "因连送协定断线";
                                break;
                            case 14:
                                sMsg = "因超距离的移动而断线";
                                break;
                            case 15:
                                sMsg = "删除成功,请重新开始";
                                break;
                            case 16:
                                sMsg = "因登入IP不合法而断线";
                                break;
                            case 17:
                                sMsg = "版本不符，请按下确定进行执行档更新";
                                break;
                            case 18:
                                sMsg = "修改资料断线";
                                break;
                            case 19:
                                sMsg = "重复登入断线";
                                break;
                            case 20:
                                sMsg = "服务器异常断线";
                                break;
                            case 21:
                                sMsg = "Save档案资讯异常断线";
                                break;
                            case 22:
                                sMsg = "封包格式不符断线";
                                break;
                            case 23:
                                sMsg = "改名断线";
                                break;
                            case 24:
                                sMsg = "密码长度太短断线";
                                break;
                            case 25:
                                sMsg = "名字重复断线(暂用)";
                                break;
                            case 26:
                                sMsg = "事件违规的触发断线";
                                break;
                            case 27:
                                sMsg = "登入错误断线";
                                break;
                            case 28:
                                sMsg = "防卫断线";
                                break;
                            case 29:
                                sMsg = "资料累积太多";
                                break;
                            case 30:
                                sMsg = "锁帐号断线";
                                break;
                            case 31:
                                sMsg = "登入ID尚未开放断线";
                                break;
                            case 32:
                                sMsg = "跨场景战斗";
                                break;
                            case 33:
                                sMsg = "场景与标记不符断线";
                                break;
                            case 34:
                                sMsg = "跨服务器重复登入";
                                break;
                            case 35:
                                sMsg = "连送登入协定";
                                break;
                            case 36:
                                sMsg = "ID范围不符";
                                break;
                            case 37:
                                sMsg = "不同场景断线";
                                break;
                            case 38:
                                sMsg = "目的场景不符断线";
                                break;
                            case 40:
                                sMsg = "合成断线";
                                break;
                            case 41:
                                sMsg = "请于登入后储值";
                                break;
                            case 42:
                                sMsg = "战斗断线";
                                break;
                            case 43:
                                sMsg = "玩家战斗型态错误0";
                                break;
                            case 44:
                                sMsg = "触发事件与场景不合";
                                break;
                            case 45:
                                sMsg = "帐号因违规被停权";
                                break;
                            case 46:
                                sMsg = "北斗星君问答作弊";
                                break;
                            case 47:
                                sMsg = "战斗未结束事件先结束";
                                break;
                            case 48:
                                sMsg = "非法使用召唤特技";
                                break;
                            case 49:
                                sMsg = "未满18者于宵禁进入";
                                break;
                            case 50:
                                sMsg = "登入比赛专属Server";
                                break;
                            case 51:
                                sMsg = "无法登入比赛专属Server";
                                break;
                            case 52:
                                sMsg = "无法登入比赛专属Server";
                                break;
                            case 53:
                                sMsg = "登入未开放的Server";
                                break;
                            case 54:
                                sMsg = "离开斗阵擂台";
                                break;
                            case 55:
                                sMsg = "航海大地图未使用交通工具";
                                break;
                            case 56:
                                sMsg = "密码长度太长";
                                break;
                            case 57:
                                sMsg = "暗. 密码相同断线";
                                break;
                            case 58:
                                sMsg = "于11月18日开放封测";
                                break;
                            case 59:
                                sMsg = "被RelaySer踢下线";
                                break;
                            case 60:
                                sMsg = "与服务器连线中断";
                                break;
                            case 61:
                                sMsg = "Server忙碌中断";
                                break;
                            case 62:
                                sMsg = "密码字符不合法";
                                break;
                            case 63:
                                sMsg = "小游戏不符合断线";
                                break;
                            case 64:
                                sMsg = "使用不合法程序";
                                break;
                            case 65:
                                sMsg = "资料档版本不符，确定重新下载?";
                                break;
                            case 66:
                                sMsg = "IP zone不合法";
                                break;
                            case 67:
                                sMsg = "使用外挂断线";
                                break;
                            case 68:
                                sMsg = "IP Role不合法";
                                break;
                            case 69:
                                sMsg = "使用非战斗中协定,断线";
                                break;
                            case 70:
                                sMsg = "安全保护机制断线";
                                break;
                            case 71:
                                sMsg = "不合法的交通工具";
                                break;
                            case 72:
                                sMsg = "物品资料错乱断线";
                                break;
                            case 73:
                                sMsg = "系统清除副本场景";
                                break;
                            case 74:
                                sMsg = "连结无界断线";
                                break;
                            case 75:
                                sMsg = "单一IP连线数已达上限";
                                break;
                            case 76:
                                sMsg = "建立角色失败";
                                break;
                            case 77:
                                sMsg = "帐号输入格式错误";
                                break;
                            // Any kind with no case of its own, such as 39 or 78, gets the generic
                            // text.
                            default:
                                sMsg = "与Server连线中断";
                                // Rewriting the kind to 255 sends an unknown reason to the default
                                // branch of the popup switch below, even if a future popup case
                                // happens to share its number.
                                byKind = 255;
                                break;
                        }
                        // The black mask is registered outside the login screen only, because the
                        // login screen has no game view behind it to cover.
                        RGameStatus tStatus = WL.GameManager.CurrGameStatus;
                        if (tStatus.SceneStatus != E_GameScene.LoginScreen)
                            UIHandle.BlackMask.RegisterAppear(this);
                        // Picks the popup action by kind. Only 17, 19 and 65 differ; every other
                        // reason, including the rewritten 255, gets a box that returns to login.
                        switch (byKind)
                        {
                            // The confirm action starts the upgrade. UpdateConnectState later
                            // recognises this same text and does not raise a second box over it.
                            case 17:	//執行檔版本不符，確定更新
                                UIHandle.WarningMsgForm.showMsg(wmUpgrade, null, sMsg);
                                break;
                            // Kind 19 clears the auto-play relogin settings, so the Broken-state
                            // check in UpdateConnectState will not log back in. No box is raised
                            // here; the text stored below is shown by UpdateConnectState once it
                            // sees the socket down.
                            case 19:
                                if (Flags.AutoPlay != null)
                                    Flags.AutoPlay.ClearReloginSetting();
                                break;
                            // Offers two choices: confirm goes back to the download stage, and the
                            // other button quits the game.
                            case 65:	//資料檔檔版不符，確定重新下載
                                UIHandle.WarningMsgForm.showMsg(wmBack0_Game, new System.Action(WL.GameManager.OnQuit), sMsg);
                                // Freezes UpdateConnectState, and with it all socket work, so
                                // nothing can override this prompt.
                                bStartTo0_Game = true;
                                break;
                            // Default case: confirming the box returns to the login screen.
                            default:
                                UIHandle.WarningMsgForm.showMsg(wmFunc, null, sMsg);
                                break;
                        }
                        // Stored so that UpdateConnectState can reuse the reason, or recognise the
                        // kind 17 text, when it later finds the socket down.
                        StringShowMsg = sMsg;
                        // Removes the "PreNowLoading" loading picture so it does not cover the
                        // box.
                        WL.GameManager.NowLoadingPicMgr.NeedShowLoadRemove("PreNowLoading");
                        // Replies with a bare type 0 packet through the shared connection.
                        WL.GameManager.FConnect.SedMessage(0, string.Empty);
                        break;
                    // Login and account flow. iTemp is reset because only some kinds read it.
                    case 1:
                        iTemp = 0;
                        switch (byKind)
                        {
                            // Another player logged out; the packet carries that player's int ID.
                            case 1:
                                // The untyped read returns a boxed value that is cast to int.
                                iTemp = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iReadPos);
                                WL.GameManager.HumManage.OtherPlayerLogOut(iTemp);
                                break;
                            // Passes the whole packet, kind character included, to the login UI's
                            // role creation.
                            case 3:
                                WL.GameManager.UILogin.RevCreateRole(strPacket);
                                break;
                            // Account data goes to HumManage only if it exists, but the type 0
                            // reply below is sent either way.
                            case 4:
                                if (WL.GameManager.HumManage != null)
                                    WL.GameManager.HumManage.RevPlayerIDAccount(strPacket, ref iReadPos);
                                // The reply is a bare type 0 packet, the same as the keep-alive.
                                WL.GameManager.FConnect.SedMessage(0, string.Empty);
                                break;
                            // Kinds 5, 6 and 7 are login failures. Each one masks the game view
                            // outside the login screen, shows its box with the return-to-login
                            // action, and stops the "WaitingCharacterSelect" indicator if the
                            // login UI is present.
                            case 5:
                                tStatus = WL.GameManager.CurrGameStatus;
                                if (tStatus.SceneStatus != E_GameScene.LoginScreen)
                                    UIHandle.BlackMask.RegisterAppear(this);
                                UIHandle.WarningMsgForm.showMsg(wmFunc, null, "无法连线中继服务器,请稍后再试");
                                // Clearing the indicator lets the player retry from the login UI.
                                if (WL.GameManager.UILogin)
                                    WL.GameManager.UILogin.SetLoginNowLoading(false, "WaitingCharacterSelect");
                                break;
                            case 6:
                                tStatus = WL.GameManager.CurrGameStatus;
                                if (tStatus.SceneStatus != E_GameScene.LoginScreen)
                                    UIHandle.BlackMask.RegisterAppear(this);
                                UIHandle.WarningMsgForm.showMsg(wmFunc, null, "帐号密码不对");
                                if (WL.GameManager.UILogin)
                                    WL.GameManager.UILogin.SetLoginNowLoading(false, "WaitingCharacterSelect");
                                break;
                            case 7:
                                tStatus = WL.GameManager.CurrGameStatus;
                                if (tStatus.SceneStatus != E_GameScene.LoginScreen)
                                    UIHandle.BlackMask.RegisterAppear(this);
                                UIHandle.WarningMsgForm.showMsg(wmFunc, null, "目的服务器尚未连线,请稍后再试");
                                if (WL.GameManager.UILogin)
                                    WL.GameManager.UILogin.SetLoginNowLoading(false, "WaitingCharacterSelect");
                                break;
                            // Locked-role notice. The int read from the packet is turned into a
                            // day count shown in the box.
                            case 8:
                                iTemp = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iReadPos);
                                // The count is the integer quotient by 86400 plus one, so 0 shows
                                // 1, 100000 shows 100000 / 86400 + 1 = 2, and 86400 shows 2.
                                // Unlike kinds 5 to 7, this case does not touch the loading
                                // indicator.
                                sMsg = "此角色被锁" + '，' + "尚有" + ((iTemp / 86400) + 1) + "天";
                                tStatus = WL.GameManager.CurrGameStatus;
                                if (tStatus.SceneStatus != E_GameScene.LoginScreen)
                                    UIHandle.BlackMask.RegisterAppear(this);
                                UIHandle.WarningMsgForm.showMsg(wmFunc, null, sMsg);
                                break;
                            // Server ID; GameManager parses the whole packet, kind included.
                            case 9:
                                WL.GameManager.RevServerID(strPacket);
                                break;
                            // Locked-account notice, built with the same day formula as kind 8.
                            case 10:
                                iTemp = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iReadPos);
                                sMsg = "此帐号被锁" + '，' + "尚有" + ((iTemp / 86400) + 1) + "天";
                                tStatus = WL.GameManager.CurrGameStatus;
                                if (tStatus.SceneStatus != E_GameScene.LoginScreen)
                                    UIHandle.BlackMask.RegisterAppear(this);
                                UIHandle.WarningMsgForm.showMsg(wmFunc, null, sMsg);
                                break;
                            // Fires the mission guide's in-game login hook only when both the
                            // manager and the guide exist.
                            case 11:
                                if (WL.GameManager && WL.GameManager.MissionGuide)
                                    WL.GameManager.MissionGuide.OnCompleteLoginInGame();
                                break;
                            // Account and password result; the login UI reads on from after the
                            // kind.
                            case 12://登入2.0 帳密確認
                                if (WL.GameManager.UILogin != null)
                                    WL.GameManager.UILogin.RevRequestAccPassResult(strPacket, ref iReadPos);
                                break;
                            case 13://無該帳號
                                if (WL.GameManager.UILogin)
                                    WL.GameManager.UILogin.RevAccountNotExists();
                                break;
                            // Asks the login UI to record the login time.
                            case 22://(紀錄登入之時間點)
                                if (WL.GameManager.UILogin != null)
                                {
                                    WL.GameManager.UILogin.SetBasicCountTime();
                                }
                                break;
                            // Answers at once with type 63, kind 5 and an empty payload.
                            case 23:
                                WL.GameManager.FConnect.SedMessage(63, 5, string.Empty);       //CG回應
                                break;
                            // Kinds 24 to 29 load function switches and trading rules into
                            // GameManager, each reading on from iReadPos.
                            case 24:
                                WL.GameManager.RevFunctionSwitch(strPacket, ref iReadPos);
                                break;
                            case 25:
                                WL.GameManager.RevTradeRules(strPacket, ref iReadPos);
                                break;
                            case 26:
                                WL.GameManager.RevShelfTradeRule(strPacket, ref iReadPos);
                                break;
                            case 27:
                                WL.GameManager.RevVenderTradeRule(strPacket, ref iReadPos);
                                break;
                            case 28:
                                WL.GameManager.RevSellToNpcTradeRule(strPacket, ref iReadPos);
                                break;
                            case 29:
                                WL.GameManager.RevPlayersTradeRule(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Chat and system messages.
                    case 2:
                        switch (byKind)
                        {
                            // Kind 15 is parsed into a system message at once.
                            case 15:
                                WL.GameManager.AddSys2Msg(strPacket, ref iReadPos);
                                break;
                            // Every other kind is queued raw, kind character included, and
                            // IsGetChatPack is raised so that other code knows the buffer has new
                            // entries.
                            default:
                                WL.GameManager.ChatListBuff.Add(strPacket);
                                WL.GameManager.IsGetChatPack = true;
                                break;
                        }
                        break;
                    // Types 3 and 4 both hand the whole packet to the login-into-game routine.
                    case 3:
                        WL.GameManager.HumManage.LogInGame(strPacket);
                        break;
                    case 4:
                        WL.GameManager.HumManage.LogInGame(strPacket);
                        break;
                    // Player and pet state. Several kinds are accepted but do nothing, so they are
                    // dropped without an error.
                    case 5:
                        switch (byKind)
                        {
                            // Kinds 1, 2 and 29 all go to the other-player equipment handler; kind
                            // 0 loads the full equipment set.
                            case 0:
                                WL.GameManager.HumManage.RevEquipAll(strPacket);
                                break;
                            case 1:
                                WL.GameManager.HumManage.RevEquip_OtherPlayer(strPacket);
                                break;
                            case 2:
                                WL.GameManager.HumManage.RevEquip_OtherPlayer(strPacket);
                                break;
                            // After the player info is applied, the spring-ground flag is cleared,
                            // so CheckSpring in kind 4 starts from false.
                            case 3:
                                WL.GameManager.HumManage.RevPlayerInfo(strPacket);
                                WL.InGamePlayer.isSpringGround = false;
                                break;
                            case 4:
                                WL.InGamePlayer.CheckSpring();
                                break;
                            case 5:
                                WL.GameManager.HumManage.RevBodyOff(strPacket, ref iReadPos);
                                break;
                            case 8:
                                WL.GameManager.HumManage.RevPlayersOnState(strPacket, ref iReadPos);
                                break;
                            case 10:
                                break;
                            case 11:
                                WL.GameManager.FightManage.RevCommonSkill(strPacket, ref iReadPos);
                                break;
                            case 12:
                                WL.GameManager.HumManage.RevBodyOffMaster(strPacket, ref iReadPos);
                                break;
                            case 13:    //書櫃聲音與桌面
                                WL.GameManager.HumManage.RevBookCaseData(strPacket, ref iReadPos);
                                break;
                            // Kinds 14 to 17 and 25 are applied only when the local player exists.
                            case 14:
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.UpdateExpDBUse(strPacket, ref iReadPos);
                                break;
                            case 15:
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.RevLuckyGrassData(strPacket, ref iReadPos);
                                break;
                            case 16:
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.UpdateSIUse(strPacket, ref iReadPos);
                                break;
                            case 17:
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.RevExpPotionData(strPacket, ref iReadPos);
                                break;
                            case 18:
                                WL.GameManager.HumManage.UpLvDate(strPacket, ref iReadPos);
                                break;
                            case 19:    //轉職成功
                                break;
                            case 20:
                                break;
                            case 21:    //旅店場景
                                WL.InGamePlayer.RevHaveInnScene(strPacket, ref iReadPos);
                                break;
                            case 22:    // 收角色上線的戰鬥屬性
                                break;
                            case 23:    // CG宣告轉職
                                WL.GameManager.HumManage.UpDateJob(strPacket, ref iReadPos);
                                break;
                            case 24:    //書架改變
                                WL.GameManager.HumManage.RevBookDeskData(strPacket, ref iReadPos);
                                break;
                            case 25:
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.RevMsg(strPacket, ref iReadPos);
                                break;
                            // Kinds 26 and 27 show the same message, and only when the int ID in
                            // the packet is the local player's.
                            case 26:        //傳送功能
                                iTemp = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iReadPos);
                                if (WL.InGamePlayer != null && iTemp == WL.InGamePlayer.ID)
                                    UIHandle.AC_shortMsgForm.showMsg("使用传送功能进入游乐场者无法组队", 4.0f);
                                break;
                            case 27:        //傳送功能 REV傳送失敗
                                iTemp = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iReadPos);
                                if (WL.InGamePlayer != null && iTemp == WL.InGamePlayer.ID)
                                    UIHandle.AC_shortMsgForm.showMsg("使用传送功能进入游乐场者无法组队", 4.0f);
                                break;
                            case 29:
                                WL.GameManager.HumManage.RevEquip_OtherPlayer(strPacket);
                                break;
                        }
                        break;
                    // Movement: only kind 1 is handled; every other kind is dropped.
                    case 6:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.HumManage.RevOthetPlayersWalk(strPacket);
                                break;
                            default:
                                break;
                        }
                        break;
                    // Types 7 and 12 both pass the whole packet to the map change.
                    case 7:
                        WL.GameManager.HumManage.ChangeMap(strPacket);
                        break;
                    // Role and follower attributes. Kind 1 takes the whole packet; kinds 2 and 3
                    // read on from the cursor.
                    case 8:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.HumManage.RevSerRoleStateMsg(strPacket);
                                break;
                            case 2:
                                WL.GameManager.FNpcManage.RevSetFNpcAttr(strPacket, ref iReadPos);
                                break;
                            case 3:
                                WL.GameManager.HumManage.RevSetAttr(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Role-name check; only kind 3 is handled.
                    case 9:
                        switch (byKind)
                        {
                            case 3:
                                // One result byte: 0 continues role creation, and 1 and 2 show the
                                // name-rejected messages. Any other value shows nothing.
                                by2 = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iReadPos);
                                switch (by2)
                                {
                                    case 0:
                                        WL.GameManager.UILogin.RevCreateRole2();
                                        break;
                                    case 1:
                                        UIHandle.AC_shortMsgForm.showMsg("名字重复使用，请重新取名！", 1.0f);
                                        break;
                                    case 2:
                                        UIHandle.AC_shortMsgForm.showMsg("名字不合法，请重新取名！", 1.0f);
                                        break;
                                }
                                break;
                        }
                        break;
                    // Titles; kinds 4 and 5 take the whole packet and all others are dropped.
                    case 10:
                        switch (byKind)
                        {
                            case 4:
                                WL.GameManager.HumManage.SetTitle(strPacket);
                                break;
                            case 5:
                                WL.GameManager.HumManage.SetTitleData(strPacket);
                                break;
                            default:
                                break;
                        }
                        break;
                    // Fight results and setup. Kinds 7 to 9 are accepted and ignored.
                    case 11:
                        switch (byKind)
                        {
                            case 0:
                                WL.GameManager.FightManage.RevFightOver(strPacket, ref iReadPos);
                                break;
                            case 1:
                                WL.GameManager.FightManage.RevExitFight(strPacket, ref iReadPos);
                                break;
                            case 3:
                                WL.GameManager.FightManage.RevFailMsg(strPacket, ref iReadPos);
                                break;
                            case 4:
                                WL.GameManager.FightManage.RevInitialPKPlayers(strPacket, ref iReadPos);
                                break;
                            case 5:
                                WL.GameManager.FightManage.RevSupportRoleInfo(strPacket, ref iReadPos);
                                break;
                            case 6:
                                WL.GameManager.FightManage.RevSos(strPacket, ref iReadPos);
                                break;
                            case 7:
                                break;
                            case 8:
                                break;
                            case 9:
                                break;
                            case 10:
                                WL.GameManager.FightManage.RevFightFieldWarType(strPacket, ref iReadPos);
                                break;
                            case 11:
                                WL.GameManager.FightManage.RevTeamPkEscape(strPacket, ref iReadPos);
                                break;
                            case 12:
                                WL.GameManager.FightManage.RevFightResult(strPacket, ref iReadPos);
                                break;
                            case 13:
                                WL.GameManager.FightManage.RevFightNPCInfo(strPacket, ref iReadPos);
                                break;
                            // Fight start. The local role's movement is stopped and its mount set
                            // to standing, and the PK and cooperate-fight forms are closed before
                            // the fight data is read, so the fight opens from a still pose with no
                            // leftover forms.
                            case 250:
                                // Each step is guarded, so a missing role, mount or form is
                                // skipped rather than stopping the fight load.
                                if (Player != null && Player.Role != null)
                                {
                                    Player.Role.StopMove();
                                    if (Player.FHorse != null)
                                        Player.FHorse.Pose_Kind = E_Pose.Stand;
                                }
                                if (UIHandle.UI_PkForm != null)
                                    UIHandle.UI_PkForm.Disappear();
                                if (UIHandle.CooperateFightForm != null)
                                    UIHandle.CooperateFightForm.Disappear();
                                WL.GameManager.FightManage.RevFightInfo(strPacket, ref iReadPos);
                                break;
                            // Equipment data for the fight, read on from the cursor.
                            case 251:
                                WL.GameManager.FightManage.RevDPKEquip(strPacket, ref iReadPos);
                                break;
                        }

                        break;
                    case 12:
                        WL.GameManager.HumManage.ChangeMap(strPacket);
                        break;
                    // Team messages all go to the team manager, which gets the kind so it can
                    // branch itself.
                    case 13:
                        WL.GameManager.TeamManager.RevServerMsg(strPacket, byKind, ref iReadPos);
                        break;
                    // Friends list, requests and mailbox notices.
                    case 14:
                        switch (byKind)
                        {
                            case 1:
                                break;
                            case 2:
                                WL.GameManager.FriendManager.NewFriendRequest(strPacket, ref iReadPos);
                                break;
                            case 3:
                                WL.GameManager.FriendManager.RevAddFriendResponse(strPacket, ref iReadPos);
                                break;
                            case 4:
                                WL.GameManager.FriendManager.GetFriendDeleted(strPacket, ref iReadPos);
                                break;
                            case 5:
                                WL.GameManager.FriendManager.RevAllFriend(strPacket, ref iReadPos);
                                break;
                            case 6:
                                UIHandle.AC_shortMsgForm.showMsg("好友信箱已满!!", 2.0f);
                                break;
                            case 7:
                                break;
                            case 8:
                                WL.GameManager.FriendManager.RevUpdateFriend(strPacket, ref iReadPos);
                                break;
                            case 9:
                                WL.GameManager.FriendManager.RevUpdateConnectStatus(strPacket, ref iReadPos);
                                break;
                            case 10:
                                UIHandle.AC_shortMsgForm.showMsg("寄出的信件已经满了", 2.0f);
                                break;
                            case 11:
                                WL.GameManager.FriendManager.RevOneFriendInfo(strPacket, ref iReadPos);
                                break;
                            case 12:
                                UIHandle.AC_shortMsgForm.showMsg("对方好友已经满了", 2.0f);
                                break;
                            case 13:
                                WL.GameManager.BlackNameListManager.GetMessage(strPacket, ref iReadPos);
                                break;
                            case 14:
                                break;
                            case 15:    //小游戏
                                UIHandle.AC_shortMsgForm.showMsg("对方在小游戏中，无法与您结交好友", 2.0f);
                                break;
                            case 16:
                                break;
                        }
                        break;
                    // Follower NPCs, vehicles and the star system. The vehicle kinds go to the
                    // static CTrafficManage, and the others go to GameManager's managers.
                    case 15:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.FNpcManage.RevAddFollowNpc(strPacket, ref iReadPos);
                                break;
                            case 2:
                                WL.GameManager.FNpcManage.RevDelFollowNpc(strPacket, ref iReadPos);
                                break;
                            case 4:
                                WL.GameManager.FNpcManage.RevLoginInitGoFightFNpc(strPacket, ref iReadPos);
                                break;
                            case 7:
                                WL.GameManager.FNpcManage.RevIntoSceneFNpc(strPacket, ref iReadPos);
                                break;
                            case 8:
                                WL.GameManager.FNpcManage.RevInitFNpc(strPacket, ref iReadPos);
                                break;
                            case 9:
                                WL.GameManager.FNpcManage.RevChangeName(strPacket, ref iReadPos);
                                break;
                            case 10:
                                CTrafficManage.RevUseTraffic(strPacket, ref iReadPos);
                                break;
                            case 11:
                                CTrafficManage.RevUnuseTraffic(strPacket, ref iReadPos);
                                break;
                            case 12:
                                CTrafficManage.RevThrowTraffic(strPacket, ref iReadPos);
                                break;
                            case 13:
                                CTrafficManage.RevRecycleTraffic(strPacket, ref iReadPos);
                                break;
                            case 14:
                                CTrafficManage.RevTrafficDurable(strPacket, ref iReadPos);
                                break;
                            case 15:
                                CTrafficManage.RevTrafficBroken(strPacket, ref iReadPos);
                                break;
                            case 16:
                                WL.GameManager.FNpcManage.RevRidePet(strPacket, ref iReadPos);
                                break;
                            case 17:
                                WL.GameManager.FNpcManage.RevNotRidePet(strPacket, ref iReadPos);
                                break;
                            case 18:
                                CTrafficManage.RevTrafficThrowToUse(strPacket, ref iReadPos);
                                break;
                            case 19:
                                WL.GameManager.StarSystemManager.SetStarinSky(strPacket, ref iReadPos);
                                break;
                            case 20:
                                WL.GameManager.StarSystemManager.RecSetStar(strPacket, ref iReadPos);
                                break;
                            case 23:
                                UIHandle.AC_shortMsgForm.showMsg("燃料不足以传送", 2.0f);
                                break;
                            case 24:
                                break;
                            case 25:
                                WL.GameManager.FNpcManage.RevChangeNpcId(strPacket, ref iReadPos);
                                break;
                            case 26:
                                CTrafficManage.RevTrafficOrgThrowToUse(strPacket, ref iReadPos);
                                break;
                            case 27:
                                WL.GameManager.HumManage.RevTrafficOrgUse(strPacket, ref iReadPos);
                                break;
                            case 28:
                                WL.GameManager.TrafficOrgManager.RevInviteBoardTraOrg(strPacket, ref iReadPos);
                                break;
                            case 29:
                                WL.GameManager.TrafficOrgManager.RevAskBoardTraOrg(strPacket, ref iReadPos);
                                break;
                            case 30:
                                WL.GameManager.TrafficOrgManager.RevMessage(strPacket, ref iReadPos);
                                break;
                            case 31:
                                WL.GameManager.TrafficOrgManager.RevCrewInfo(strPacket, ref iReadPos);
                                break;
                            case 32:
                                WL.GameManager.TrafficOrgManager.RevTrafficOrgManageInfo(strPacket, ref iReadPos);
                                break;
                            case 33:
                                WL.GameManager.TrafficOrgManager.RevOneTraOrgInfo(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // GM tool results. Each handled kind runs only if CGM_Func.Instance is
                    // present, so these packets are dropped when the GM tool is not loaded.
                    case 16:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.EventManage.RevLightGuessQuestion(strPacket, ref iReadPos);
                                break;
                            case 2:
                                WL.GameManager.EventManage.RevLightGuessAns(strPacket, ref iReadPos);
                                break;
                            case 3:
                                if (CGM_Func.Instance)
                                    CGM_Func.Instance.RevGmResult(strPacket, ref iReadPos);
                                break;
                            case 4:
                                break;
                            case 5:
                                break;
                            case 6:
                                if (CGM_Func.Instance)
                                    CGM_Func.Instance.RevLikeName(strPacket, ref iReadPos);
                                break;
                            case 7:
                                break;
                            case 8:
                                break;
                            case 9:
                                if (CGM_Func.Instance)
                                    CGM_Func.Instance.RevSystemMessage(strPacket, ref iReadPos);
                                break;
                            case 10:
                                break;
                            case 11:
                                break;
                            case 12:
                                if (CGM_Func.Instance)
                                    CGM_Func.Instance.RevBanSpeakList(strPacket, ref iReadPos);
                                break;
                            case 13:
                                break;
                            case 14:
                                break;
                            case 15:
                                break;
                            case 16:
                                break;
                            case 17:
                                break;
                            case 18:
                                break;
                            case 19:
                                break;
                            case 20:
                                break;
                            case 21:
                                if (CGM_Func.Instance)
                                    CGM_Func.Instance.RevLockAccountList(strPacket, ref iReadPos);
                                break;
                            case 22:
                                if (CGM_Func.Instance)
                                    CGM_Func.Instance.RevCheckAidServerId(strPacket, ref iReadPos);
                                break;
                            case 23:
                                if (CGM_Func.Instance)
                                    CGM_Func.Instance.RevFuncResult(strPacket, ref iReadPos);
                                break;
                            case 24:
                                break;
                            case 25:
                                break;
                            case 26:
                                break;
                            case 27:
                                break;
                        }
                        break;
                    // Sending a pet into or out of fight. Kinds 1 and 4 share one handler.
                    case 19:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.FNpcManage.RevSetGoFightFNpc(strPacket, ref iReadPos);
                                break;
                            case 2:
                                // Kind 2 reads nothing more from the packet.
                                WL.InGamePlayer.DisGoFightNpc();
                                break;
                            case 4:
                                WL.GameManager.FNpcManage.RevSetGoFightFNpc(strPacket, ref iReadPos);
                                break;
                            case 7:
                                WL.GameManager.FNpcManage.RevCancelGoFightNpc(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Events, activity notices and small rewards.
                    case 20:
                        switch (byKind)
                        {
                            // Kinds 1 to 6 are all normal event results and share one handler,
                            // which gets the whole packet.
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                                WL.GameManager.EventManage.RevNormalEventResult(strPacket);
                                break;
                            case 7:
                                WL.GameManager.EventManage.RevEveChangeScene();
                                break;
                            case 8:
                                WL.GameManager.EventManage.RevSerEndEvent();
                                break;
                            // Kind 9 only ends the server session flag.
                            case 9:
                                WL.GameManager.EventManage.C_SSessioning = false;
                                break;
                            // Kinds 10, 11 and 13 to 17 all go to the server-controlled event
                            // step; kind 12 is handled separately.
                            case 10:
                            case 11:
                            case 13:
                            case 14:
                            case 15:
                            case 16:
                            case 17:
                                WL.GameManager.EventManage.RevSerControlEveProcess();
                                break;
                            // Kind 12 marks both an event in progress and an open server session.
                            case 12:
                                WL.GameManager.EventManage.DoingEvent = true;
                                WL.GameManager.EventManage.C_SSessioning = true;
                                break;
                            case 20:
                                WL.GameManager.EventManage.RevShowActiveTipMsg();
                                break;
                            case 21:
                                UIHandle.AC_shortMsgForm.showMsg("每周日晚间7:00至9:00进行团P擂台赛哦!", 2.0f);
                                break;
                            // Kinds 22 and 23 read one byte, the number of points gained, show it,
                            // and play the reward sound first.
                            case 22:
                                WL.PlaySEB("wav0152");
                                byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                UIHandle.AC_shortMsgForm.showMsg("获得能力点数" + byTemp.ToString() + "点", 2.0f);
                                break;
                            case 23:
                                WL.PlaySEB("wav0152");
                                byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                UIHandle.AC_shortMsgForm.showMsg("获得特技点数" + byTemp.ToString() + "点", 2.0f);
                                break;
                            case 24:
                                UIHandle.AC_shortMsgForm.showMsg("这只巴豆妖已经寻获了", 2.0f);
                                break;
                            case 25:
                                UIHandle.AC_shortMsgForm.showMsg("每周五晚间8:00至10:00进行寻找恶魔巴豆妖的活动", 2.0f);
                                break;
                            case 27:
                                UIHandle.AC_shortMsgForm.showMsg("你已经得名了,不要再捉我了!", 2.0f);
                                break;
                            case 30:
                                UIHandle.AC_shortMsgForm.showMsg("12月24日至27日圣诞节活动期间才能进入", 2.0f);
                                break;
                            case 32:
                                UIHandle.AC_shortMsgForm.showMsg("此擂台赛开放期间才能进行撮合比武哦!", 2.0f);
                                break;
                            case 35:
                                UIHandle.AC_shortMsgForm.showMsg("2月5日19点至7日19点元宵节活动期间才能进入", 2.0f);
                                break;
                            case 37:
                                UIHandle.AC_shortMsgForm.showMsg("2月13日19点至14日24点进行情人节送花活动", 2.0f);
                                break;
                            case 39:
                                UIHandle.AC_shortMsgForm.showMsg("比赛还没开始喔!", 2.0f);
                                break;
                            case 42:
                                WL.GameManager.EventManage.ResultMsg(strPacket, ref iReadPos);
                                break;
                            case 43:
                                UIHandle.AC_shortMsgForm.showMsg("Hinet大赛报名已于7/17结束了,感谢你的支持", 2);
                                break;
                            case 45:
                                UIHandle.AC_shortMsgForm.showMsg("毕业闯关任务的报名时间为: \n12月4日0:00至12月5日22:00", 2.0f);
                                break;
                            case 46:
                                WL.GameManager.EventManage.RevSetExceptKind(strPacket, ref iReadPos);
                                break;
                            // A reason byte picks the vehicle message; values 1 to 4 have their
                            // own text and any other value gets the general one.
                            case 47:
                                byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byTemp)
                                {
                                    case 1:
                                        UIHandle.AC_shortMsgForm.showMsg("没有海上或空中交通工具", 2.0f);
                                        break;
                                    case 2:
                                        UIHandle.AC_shortMsgForm.showMsg("没有水中交通工具", 2.0f);
                                        break;
                                    case 3:
                                        UIHandle.AC_shortMsgForm.showMsg("没有太空交通工具", 2.0f);
                                        break;
                                    case 4:
                                        UIHandle.AC_shortMsgForm.showMsg("变身不能搭乘交通工具", 2.0f);
                                        break;
                                    default:
                                        UIHandle.AC_shortMsgForm.showMsg("没有适当的交通工具", 2.0f);
                                        break;
                                }
                                break;
                            case 48:
                                if (WL.GameManager.MovieDataMgr != null)
                                    WL.GameManager.MovieDataMgr.ResetMovieState();
                                break;
                            case 49:
                                UIHandle.AC_shortMsgForm.showMsg("毕业闯关任务的活动时间为: \n12月4日19:00至12月4日22:00\n12月5日19:00至12月5日22:00", 5.0f);
                                break;
                            case 50:
                                UIHandle.AC_shortMsgForm.showMsg("您或队员尚未报名", 3.0f);
                                break;
                            case 51:
                                UIHandle.AC_shortMsgForm.showMsg("您或队员身上空间不够领取奖品, 无法完成报名", 3.0f);
                                break;
                            case 52:
                                UIHandle.AC_shortMsgForm.showMsg("您或队员身上空间不够领取奖品", 3.0f);
                                break;
                            case 53:
                                UIHandle.AC_shortMsgForm.showMsg(TalkData.GetTalkMemo(31519), 5.0f);
                                break;
                            case 54:
                                break;
                            case 55:
                                CActivityManage.RevTowerActiveMsg(strPacket, ref iReadPos);
                                break;
                            // Event broadcast. Values 1, 2, 5 and 6 go to the chat panel as system
                            // lines, values 3 and 4 go to the short popup, and any other value
                            // shows nothing.
                            case 56:
                                byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byTemp)
                                {
                                    case 1:
                                        UIHandle.ChatMsgFormAdd((int)EStringShowInfoKind.ES_SYSTEM, "夺宝大作战活动已经开始罗，让我们来体验寻宝的乐趣吧，请10级以上玩家踊跃前往威灵村国会大楼四楼，点选活动报名员参加活动", 0);
                                        break;
                                    case 2:
                                        UIHandle.ChatMsgFormAdd((int)EStringShowInfoKind.ES_SYSTEM, "夺宝大作战活动已经结束罗，欢迎下次再来挑战，感谢各位玩家的热情支持参与", 0);
                                        break;
                                    case 3:
                                        UIHandle.AC_shortMsgForm.showMsg("夺宝大作战活动请查看日常活动接口", 2.0f);
                                        break;
                                    case 4:
                                        UIHandle.AC_shortMsgForm.showMsg("本周夺宝活动暂停一次", 2.0f);
                                        break;
                                    case 5:
                                        UIHandle.ChatMsgFormAdd((int)EStringShowInfoKind.ES_SYSTEM, "亲爱的玩家们，夺宝大作战活动加码已经开始，请各位玩家千万不要错过了喔!", 0);
                                        break;
                                    case 6:
                                        UIHandle.ChatMsgFormAdd((int)EStringShowInfoKind.ES_SYSTEM, "夺宝大作战活动结束了，感谢各位玩家的参与！", 0);
                                        break;
                                }
                                break;
                            // Event state byte; only 2, which closes the session, and 4, which
                            // shows a notice, have an effect.
                            case 58:
                                byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byTemp)
                                {
                                    case 1:
                                        break;
                                    case 2:
                                        WL.GameManager.EventManage.C_SSessioning = false;
                                        break;
                                    case 3:
                                        break;
                                    case 4:
                                        UIHandle.AC_shortMsgForm.showMsg("本功能目前不开放", 2.0f);
                                        break;
                                    case 5:
                                        break;
                                    case 6:
                                        break;
                                }
                                break;
                            // Kinds 61 and 62 mark an event in progress while clearing the session
                            // and interaction flags; kind 62 also puts the local player into event
                            // war style.
                            case 61:
                                WL.GameManager.EventManage.DoingEvent = true;
                                WL.GameManager.EventManage.C_SSessioning = false;
                                WL.GameManager.EventManage.C_Interacting = false;
                                break;
                            case 62:
                                WL.GameManager.EventManage.DoingEvent = true;
                                WL.GameManager.EventManage.C_SSessioning = false;
                                WL.GameManager.EventManage.C_Interacting = false;
                                if (Player != null)
                                    Player.War_Style = E_WarType.War_Event;
                                break;
                        }
                        break;
                    // Map NPC updates, handled by NowScene from the cursor. Kinds 3 and 10 both go
                    // to the hide-time handler.
                    case 22:
                        switch (byKind)
                        {
                            case 1:
                                NowScene.RevMapNpcChangeStep(strPacket, ref iReadPos);
                                break;
                            case 2:
                                NowScene.RevMapNpcMove(strPacket, ref iReadPos);
                                break;
                            case 3:
                                NowScene.RevMapNpcHideTime(strPacket, ref iReadPos);
                                break;
                            case 4:
                                NowScene.RevInitMNpcStatus(strPacket, ref iReadPos);
                                break;
                            case 5://處理NPC瞬間移動
                                NowScene.RevMapNpcTransPos(strPacket, ref iReadPos);//按下對話時Package送回的東東
                                break;
                            case 6://處理npc出現
                                NowScene.RevMapNpcShow(strPacket, ref iReadPos);//按下對話時Package送回的東東
                                break;
                            case 7://處理localNpc表情
                                NowScene.RevMapNpcEmotion(strPacket, ref iReadPos);
                                break;
                            case 8://處理localnpc情緒    
                                NowScene.RevMapNpcPose(strPacket, ref iReadPos);
                                break;
                            case 9:
                                NowScene.RevMapNpcPoseStep(strPacket, ref iReadPos);
                                break;
                            case 10:
                                NowScene.RevMapNpcHideTime(strPacket, ref iReadPos);
                                break;
                            case 11:
                                NowScene.RevMapNpcVisibleTime(strPacket, ref iReadPos);
                                break;
                            case 12:
                                NowScene.RevChangeSignIcon(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Items, equipment, vending, furniture, fishing and many small notices. The
                    // kind selects the handler, and most handlers read on from iReadPos.
                    case 23:
                        switch (byKind)
                        {
                            case 2:
                                WL.GameManager.GoodManager.RevDelGdThing(strPacket, ref iReadPos);
                                break;
                            case 3:
                                WL.GameManager.GoodManager.RevThrowThingToScene(strPacket, ref iReadPos);
                                break;
                            case 4:
                                WL.GameManager.GoodManager.RevInitSceneThing(strPacket, ref iReadPos);
                                break;
                            // Kinds 5 and 8 to 11 pass the whole packet, kind included, to their
                            // handlers.
                            case 5:
                                WL.GameManager.ThingManage.RevPlayerThing(strPacket);
                                break;
                            case 6:
                                WL.GameManager.ThingManage.RevGetItem(strPacket, ref iReadPos);
                                break;
                            case 7:
                                WL.GameManager.ThingManage.RevDelItem(strPacket, ref iReadPos);
                                break;
                            case 8:
                                WL.GameManager.ThingManage.RevAddItemIdx(strPacket);
                                break;
                            case 9:
                                WL.GameManager.ThingManage.RevDelItemIdx(strPacket);
                                break;
                            case 10:
                                WL.GameManager.ThingManage.RevMoveItem(strPacket);
                                break;
                            case 11:
                                WL.GameManager.EquipManage.RevFitEquip(strPacket);
                                break;
                            case 13:    //因為合成, 所以需更新介面
                                UIHandle.UI_ComPoundForm.RevMixMsg(strPacket);
                                break;
                            case 15:    //合成錯誤時, 遊戲中根本沒有此出現過得字, 需要SE
                                WL.PlaySEB("wav0152");
                                break;
                            case 16:
                                WL.GameManager.EquipManage.RevEquipToItem(strPacket);
                                break;
                            case 17:
                                WL.GameManager.ThingManage.RevItemIdxToEquip(strPacket);
                                break;
                            case 22:    //FNpc脫下裝備
                                WL.GameManager.EquipManage.RevEquipToItemFNpc(strPacket);
                                break;
                            case 23:    // FNpc穿裝備
                                WL.GameManager.ThingManage.RevItemIdxToEquipFNpc(strPacket);
                                break;
                            // Reads twelve fields in argument order: byte, ushort, byte, byte,
                            // byte, ushort, double, byte, byte, ushort, byte, byte. C# evaluates
                            // arguments left to right, so the reads follow the packet layout
                            // exactly; reordering the arguments would shift every field.
                            case 24:
                                WL.InGamePlayer.ItemIdxToEquipFNpc(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos), CBaseConnect.PacketReadOne<double>(strPacket, ref iReadPos), CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos), CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos));
                                break;
                            case 25:    //該物品暫時無法捡取
                                UIHandle.AC_shortMsgForm.showMsg("该物品暂时无法捡取", 2.0f);
                                break;
                            case 27://武器耐久損傷
                                WL.GameManager.ThingManage.RevDamageInfo(strPacket);
                                break;
                            case 28://FNpc武器耐久損傷
                                WL.GameManager.ThingManage.RevFNpcFightDamage(strPacket, ref iReadPos);
                                break;
                            case 29:
                                break;
                            case 30:    //其他玩家擺攤
                                WL.GameManager.VenderManager.RevSetVender(strPacket, ref iReadPos);
                                break;
                            case 31:    //FNpc擺攤
                                WL.GameManager.VenderManager.RevOtherSetVender(strPacket, ref iReadPos);
                                break;
                            case 32:    //解除擺攤
                                WL.GameManager.VenderManager.RevUnSetVender(strPacket, ref iReadPos);
                                break;
                            case 33:    //看別人擺攤的商品
                                WL.GameManager.VenderManager.RevLookOtherVenderInfo(strPacket, ref iReadPos);
                                break;
                            case 34://Rev SyxTypeChat
                                WL.GameManager.VenderManager.RevMsg(strPacket, ref iReadPos);
                                break;
                            case 35://Rev 防具耐久度
                                WL.GameManager.ThingManage.RevDamageEquip(strPacket);
                                break;
                            case 38:    //服務器停機
                                break;
                            // Palette update for one player: an int player ID, then an int value.
                            case 53://Rev Patt
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                // The value is read only if the player is known locally. For an
                                // unknown ID the rest is left unread, which costs nothing because
                                // the case ends there.
                                TBasePlayer = WL.GameManager.HumManage.FindPlayer(iTemp);
                                if (TBasePlayer != null)
                                {
                                    iTemp2 = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                    TBasePlayer.Patt2 = iTemp2;
                                    // The value is stored in Patt2 and split into the player's
                                    // palette. This case passes 1 as the third argument; kind 103
                                    // below is otherwise the same but passes 5.
                                    CHumManage.SeparatePatt(ref TBasePlayer.PlayerPallet, iTemp2, 1, byte.MaxValue);
                                    // Colours are reapplied only when the player has a role
                                    // object.
                                    if (TBasePlayer.Role != null)
                                    {
                                        TBasePlayer.Role.SetMaterialChangeColor(TBasePlayer.PlayerPallet);
                                        TBasePlayer.Role.RefreshSpecEquipColor();
                                    }
                                    // The head icon is refreshed only for the local player.
                                    if (iTemp == WL.InGamePlayer.ID && UIHandle.MainForm != null)
                                        UIHandle.MainForm.RefreshHeadColor();
                                }
                                break;
                            case 57:    //贈品領取訊息
                                WL.GameManager.HumManage.RevCashGiftMsg(strPacket, ref iReadPos);
                                break;
                            case 68:    //领取物品栏物品
                                WL.GameManager.ThingManage.RevGetItem(strPacket, ref iReadPos);
                                break;
                            case 69:    //FNpc穿戴武器
                                WL.GameManager.HumManage.RevFightNpcEquip(strPacket);
                                break;
                            case 70:    //FNpc卸除武器
                                WL.GameManager.HumManage.RevFightNpcUnfit(strPacket);
                                break;
                            case 71://嘗試打開"轉蛋機", 此句封包指 已無任何一種獎品可轉出來
                                UIHandle.AC_shortMsgForm.showMsg("转蛋机没蛋可以转了", 2.0f);
                                break;
                            case 73://入浴中
                                CUtensilManage.Instance.RevDoBathinHome(strPacket, ref iReadPos);
                                break;
                            case 74:
                                CUtensilManage.Instance.RevUnDoBathinHome(strPacket, ref iReadPos);
                                break;
                            case 75:
                                CUtensilManage.Instance.RevSitInHome(strPacket, ref iReadPos);
                                break;
                            case 76://Rev 另一個玩家離開SPA
                                // Another player left the bath; both sit indices are set to 0 for
                                // that player.
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                TBasePlayer = WL.GameManager.HumManage.FindPlayer(iTemp);
                                if (TBasePlayer != null)
                                    TBasePlayer.SitHomeIdx = TBasePlayer.SitFurIdxPos = 0;
                                break;
                            case 77://Rev 標準格式 mix result & cost
                                UIHandle.UI_ComPoundForm.RevMagciSparInlay(strPacket, ref iReadPos);
                                break;
                            case 79:    //放置玩家遇巨大BUG, 強行移動到安全點
                                if (UIHandle.UI_AutoPlayForm != null)
                                    UIHandle.UI_AutoPlayForm.DoStopWork(false);
                                break;
                            case 81:
                                if (WL.GameManager != null && WL.GameManager.RepairVehicleManager != null)
                                    WL.GameManager.RepairVehicleManager.RevServerPacket(strPacket, ref iReadPos);
                                break;
                            // Same steps as kind 53, with 5 instead of 1 passed to SeparatePatt.
                            case 103://Rev SyxTypePatt
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                TBasePlayer = WL.GameManager.HumManage.FindPlayer(iTemp);
                                if (TBasePlayer != null)
                                {
                                    iTemp2 = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                    TBasePlayer.Patt2 = iTemp2;
                                    CHumManage.SeparatePatt(ref TBasePlayer.PlayerPallet, iTemp2, 5, byte.MaxValue);
                                    if (TBasePlayer.Role != null)
                                    {
                                        TBasePlayer.Role.SetMaterialChangeColor(TBasePlayer.PlayerPallet);
                                        TBasePlayer.Role.RefreshSpecEquipColor();
                                    }
                                    if (iTemp == WL.InGamePlayer.ID && UIHandle.MainForm != null)
                                        UIHandle.MainForm.RefreshHeadColor();
                                }
                                break;
                            case 105://縫紉出結果
                                UIHandle.SewingKitForm.RevResult(strPacket, ref iReadPos);
                                break;
                            case 106:   //learning  skill
                                if (WL.GameManager != null && WL.GameManager.HumManage != null)
                                    WL.GameManager.HumManage.RevTrainMsg(strPacket, ref iReadPos);
                                break;
                            case 108:
                                if (WL.GameManager != null && WL.GameManager.ExchangeCardManager != null)
                                    WL.GameManager.ExchangeCardManager.RevServerPacket(strPacket, ref iReadPos);
                                break;
                            case 113:   // stop fish
                                break;
                            case 115:
                                CTrafficManage.RevUseTrafficToMe(strPacket, ref iReadPos);
                                break;
                            case 116:
                                WL.GameManager.FNpcManage.RevRidePetToMe(strPacket, ref iReadPos);
                                break;
                            case 119:
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.RevAttrAddPlusResult(strPacket, ref iReadPos);
                                break;
                            // Kind 120 reads a reason byte. Reason 1 reads one more byte, the
                            // number of free slots needed, and puts it into the message.
                            case 120:
                                byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byTemp)
                                {
                                    case 1:
                                        UIHandle.AC_shortMsgForm.showMsg("身上物品栏不足" + CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) + "格", 2.0f);
                                        break;
                                    case 2:
                                        UIHandle.AC_shortMsgForm.showMsg("家俱提领区空间不足,无法使用", 2.0f);
                                        break;
                                }
                                break;
                            // Fishing stop for one player, by int ID.
                            case 122:
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                TBasePlayer = WL.GameManager.HumManage.FindPlayer(iTemp);
                                if (TBasePlayer != null)
                                {
                                    // The end notice appears only if the local player was fishing,
                                    // which avoids a notice for a stop that does not change
                                    // anything.
                                    if (TBasePlayer.isDoFishing && iTemp == WL.InGamePlayer.ID)
                                        UIHandle.AC_shortMsgForm.showMsg("结束钓鱼", 2.0f);
                                    TBasePlayer.isDoFishing = false;
                                    TBasePlayer.FishIdx = 0;
                                    TBasePlayer.FishKind = 0;
                                    if (TBasePlayer.Role != null)
                                        TBasePlayer.Role.SetFishingRodActive(TBasePlayer, false);
                                }
                                break;
                            // Fishing start; it needs both a known player and a role object.
                            case 123:
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                TBasePlayer = WL.GameManager.HumManage.FindPlayer(iTemp);
                                if (TBasePlayer != null && TBasePlayer.Role != null)
                                {
                                    if (!TBasePlayer.isDoFishing && iTemp == WL.InGamePlayer.ID)
                                        UIHandle.AC_shortMsgForm.showMsg("开始钓鱼", 2.0f);
                                    TBasePlayer.isDoFishing = true;
                                    // The fish kind byte is read only in this branch; for an
                                    // unknown player or a missing role it stays unread.
                                    TBasePlayer.FishKind = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                    // For a player whose TrafficID equals 48017, the sit pose and
                                    // rod are skipped; only the flag and the kind are set.
                                    if (TBasePlayer.TrafficID != 48017)
                                    {
                                        TBasePlayer.Role.SetPose(E_Pose.Sit);
                                        if (TBasePlayer.Role != null)
                                            TBasePlayer.Role.SetFishingRodActive(TBasePlayer, true);
                                    }
                                }
                                break;
                            case 135:
                                WL.InGamePlayer.RevExpItemMsg(strPacket, ref iReadPos);
                                break;
                            case 136:
                                WL.InGamePlayer.RevSpaceFlag(strPacket, ref iReadPos);
                                break;
                            // Auto-gather list. The remaining payload is a run of int player IDs
                            // read until the cursor reaches the end of the string.
                            case 137:
                            case 138:
                                // This inner catch logs a bad read and ends the list, so the IDs
                                // processed before the bad one keep their update.
                                try
                                {
                                    while (iReadPos < strPacket.Length)
                                    {
                                        iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                        // IDs of zero or below, and every ID while no local player
                                        // exists, are skipped.
                                        if (iTemp > 0 && WL.InGamePlayer != null)
                                        {
                                            // For another player the flag is set to true on kind
                                            // 138 and false on kind 137. Players that are not in
                                            // OtherPlayers are ignored.
                                            if (WL.InGamePlayer.ID != iTemp)
                                            {
                                                if (WL.GameManager.HumManage.OtherPlayers.ContainsKey(iTemp))
                                                    WL.GameManager.HumManage.OtherPlayers[iTemp].isAutoGather = byKind == 138;
                                            }
                                            else if (byKind == 137)
                                            {
                                                // For the local player, only kind 137 does anything:
                                                // it clears the flag and the gather index.
                                                WL.InGamePlayer.isAutoGather = false;
                                                WL.InGamePlayer.AutoGatherIdx = 0;
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WL.DebugLog.AddErrLog(this, ex);
                                }
                                break;
                            // Extension packet. A sub-kind byte selects furniture damage, repair,
                            // server time, or the auto-play repair reply.
                            case 140:   //RevExtension
                                by1 = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iReadPos);
                                switch (by1)
                                {
                                    case 1:
                                        if (WL.GameManager.ThingManage != null)
                                            WL.GameManager.ThingManage.RevSomeThingDamage(strPacket, ref iReadPos);//家俱香包耐久度損毀
                                        break;
                                    case 2:
                                        if (WL.GameManager.ThingManage != null)
                                            WL.GameManager.ThingManage.RevDamageSomeThing(strPacket, ref iReadPos);//家俱香包送修
                                        break;
                                    case 3:
                                        try
                                        {
                                            // If the float read throws, the fallback is the local
                                            // clock's tick count; the bad packet is not treated as
                                            // an error.
                                            WL.GameManager.ServerTime = (float)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eFloat, ref iReadPos);
                                        }
                                        catch
                                        {
                                            WL.GameManager.ServerTime = System.DateTime.Now.Ticks;
                                        }
                                        break;
                                    case 4://Rev放置玩家修裝備回應
                                        if (Flags.AutoPlay != null)
                                            Flags.AutoPlay.RevRepairEquip(strPacket, ref iReadPos);
                                        break;
                                }
                                break;
                            case 143:
                                WL.GameManager.DismantleManager.RevDismantle(strPacket);
                                break;
                            // Exhibited furniture: an int index, a byte and a word, read in that
                            // order. The apron form gets the same index, and the display refresh
                            // runs after all three fields are set.
                            case 144:
                                CUtensilManage.Instance.ExhibitFurItem.idx = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iReadPos);
                                UIHandle.UI_ApronForm.Exhibit = CUtensilManage.Instance.ExhibitFurItem.idx;
                                CUtensilManage.Instance.ExhibitFurItem.inApron = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iReadPos);
                                CUtensilManage.Instance.ExhibitFurItem.ID = (ushort)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eWord, ref iReadPos);
                                CUtensilManage.Instance.CheckShowApronTraffic();
                                break;
                            case 148:
                                if (WL.GameManager.FireWorksManager)
                                    WL.GameManager.FireWorksManager.RevSetBom(strPacket, ref iReadPos);
                                break;
                            case 150:
                                UIHandle.AC_shortMsgForm.showMsg("拆卸失败", 1.0f);
                                break;
                            case 158:
                                UIHandle.UI_ChangeHouseForm.RevCantMsg(strPacket, ref iReadPos);
                                break;
                            case 159:
                                UIHandle.UI_ChangeHouseForm.RevUseClay(strPacket, ref iReadPos);
                                break;
                            // Only sub-kind 13 is handled.
                            case 160:
                                switch (CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos))
                                {
                                    case 13:
                                        WL.GameManager.GoodManager.RevSetShowAndItemID(strPacket, ref iReadPos);
                                        break;
                                }
                                break;
                            // Plays the piano note given by one byte.
                            case 161://彈鋼琴
                                byTemp = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iReadPos);
                                UIHandle.UI_PianoForm.PlayPianoSound(byTemp);
                                break;
                            // Sport training. A sub-kind byte selects the action.
                            case 162:
                                byKind2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byKind2)
                                {
                                    // Sub-kind 1 ends training for one player: an int player ID,
                                    // then a result byte.
                                    case 1:
                                        iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                        iTemp2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);// =1則升級
                                        TBasePlayer = WL.GameManager.HumManage.FindPlayer(iTemp);
                                        if (TBasePlayer != null)
                                        {
                                            // Only for the local player, result 1 or 2 releases
                                            // the sport furniture. Result 1 shows the end notice,
                                            // and result 2 shows the level-up tag before it. Any
                                            // other result shows nothing.
                                            if (TBasePlayer.ID == WL.InGamePlayer.ID)
                                            {
                                                if (iTemp2 == 1 || iTemp2 == 2)
                                                    CUtensilManage.Instance.ReleaseUseSportFur();
                                                if (iTemp2 == 1)
                                                    UIHandle.AC_shortMsgForm.showMsg("训练已结束", 2.0f);
                                                else if (iTemp2 == 2)
                                                {
                                                    UIHandle.AC_shortMsgForm.showMsg("[FFFF37]ExpUP[FFFFFF]", 2.0f);
                                                    UIHandle.AC_shortMsgForm.showMsg("训练已结束", 2.0f);
                                                }
                                            }
                                            // For any known player the furniture depth, sit
                                            // indices and pose are reset, so the role stands up
                                            // off the equipment.
                                            if (TBasePlayer.Role != null)
                                                TBasePlayer.Role.UseFurDepth = 0;
                                            TBasePlayer.SitHomeIdx = TBasePlayer.SitFurIdxPos = 0;
                                            TBasePlayer.Pose_Kind = E_Pose.Stand;
                                        }
                                        break;
                                    // Sub-kind 2 sets the local player's sport exp from one byte
                                    // and shows the level-up tag when the next byte is 1.
                                    case 2:
                                        WL.InGamePlayer.SportExp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                        iTemp2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);// =1則升級
                                        if (iTemp2 == 1)
                                            UIHandle.AC_shortMsgForm.showMsg("[FFFF37]ExpUP[FFFFFF]", 2.0f);
                                        if (CUtensilManage.Instance != null)
                                            CUtensilManage.Instance.ShowSportExpBar(WL.InGamePlayer.SportExp, true);
                                        break;
                                    // Sub-kind 3 reads exp, then the pet index, then the level-up
                                    // byte, and updates that pet only if the player and that pet
                                    // slot are set.
                                    case 3:
                                        byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);// SexExp
                                        byTemp2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);// PetIdx
                                        iTemp2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);// =1則升級
                                        if (WL.InGamePlayer != null && WL.InGamePlayer.Npc[byTemp2] != null)
                                            WL.InGamePlayer.Npc[byTemp2].SportExp = byTemp;
                                        if (iTemp2 == 1)
                                            UIHandle.AC_shortMsgForm.showMsg("[FFFF37]ExpUP[FFFFFF]", 2.0f);
                                        if (CUtensilManage.Instance != null)
                                            CUtensilManage.Instance.ShowSportExpBar(byTemp, true);
                                        break;
                                    // Sub-kinds 4 and 5 reset sport exp to 0, for the player and
                                    // for the pet at the given index respectively.
                                    case 4:
                                        if (WL.InGamePlayer != null)
                                            WL.InGamePlayer.SportExp = 0;
                                        break;
                                    case 5:
                                        byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);// 第幾隻Pet
                                        if (WL.InGamePlayer != null && WL.InGamePlayer.Npc[byTemp] != null)
                                            WL.InGamePlayer.Npc[byTemp].SportExp = 0;
                                        break;
                                    case 6:
                                        break;
                                    case 7:
                                        break;
                                    case 8:
                                        UIHandle.AC_shortMsgForm.showMsg("宠物训练中，不可执行此功能", 2.0f);
                                        break;
                                }
                                break;
                            // Pet strengthening result. Values 0 to 4 name a raised attribute and
                            // play the reward sound, 5 reports the cap with no sound, and other
                            // values show nothing.
                            case 206:
                                byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byTemp)
                                {
                                    case 0:
                                        UIHandle.AC_shortMsgForm.showMsg("力量上升1", 1.0f); break;
                                    case 1:
                                        UIHandle.AC_shortMsgForm.showMsg("体质上升1", 1.0f); break;
                                    case 2:
                                        UIHandle.AC_shortMsgForm.showMsg("智力上升1", 1.0f); break;
                                    case 3:
                                        UIHandle.AC_shortMsgForm.showMsg("智慧上升1", 1.0f); break;
                                    case 4:
                                        UIHandle.AC_shortMsgForm.showMsg("敏捷上升1", 1.0f); break;
                                    case 5:
                                        UIHandle.AC_shortMsgForm.showMsg("宠物强化已达上限", 1.5f); break;
                                }
                                if (0 <= byTemp && byTemp <= 4)
                                    WL.PlaySEB("wav0152");
                                break;
                            case 207:
                                WL.GameManager.ChangeBodyManager.RevServerMsg(strPacket, ref iReadPos);
                                break;
                            case 208:
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.RevUseMagicBottle(strPacket, ref iReadPos);
                                break;
                            // Smithing: sub-kind 1 is success and reads on, sub-kind 2 is failure
                            // and reads nothing more.
                            case 210:
                                byKind2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byKind2)
                                {
                                    case 1:
                                        WL.GameManager.SmithingManager.RevReinForceSuccess(strPacket, ref iReadPos);
                                        break;
                                    case 2:
                                        WL.GameManager.SmithingManager.RevReinForceFail();
                                        break;
                                }
                                break;
                            case 211:
                                if (WL.GameManager.PetCareerManager != null)
                                    WL.GameManager.PetCareerManager.RevServerPacket(strPacket, ref iReadPos);
                                break;
                            case 212:
                                if (WL.GameManager.ThingManage != null)
                                    WL.GameManager.ThingManage.ThrowSpecItemCheck(strPacket, ref iReadPos);
                                break;
                            case 213:
                                if (WL.GameManager.PotentialEnergyManager != null)
                                    WL.GameManager.PotentialEnergyManager.RevPacketFromGS(strPacket, ref iReadPos);
                                break;
                            case 214:
                                if (WL.GameManager.ConfuseStoneManager != null)
                                    WL.GameManager.ConfuseStoneManager.RevPacketFromGS(strPacket, ref iReadPos);
                                break;
                            case 215:
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.RevWoodManExpTime(strPacket, ref iReadPos);
                                break;
                            case 216:
                                byKind2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byKind2)
                                {
                                    case 1:
                                        WL.GameManager.SmithingManager.RevEnhaceSuccess(strPacket, ref iReadPos);
                                        break;
                                    case 2:
                                        break;
                                }
                                break;
                            // The sub-kind byte is read even when there is no local player; in
                            // that case nothing else happens.
                            case 217:
                                byKind2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                if (WL.InGamePlayer != null)
                                {
                                    switch (byKind2)
                                    {
                                        case 1:
                                            WL.InGamePlayer.RevSaveToPicnicBox(strPacket, ref iReadPos);
                                            break;
                                        case 2:
                                            WL.InGamePlayer.RevClearFood(strPacket, ref iReadPos);
                                            break;
                                        case 3:
                                            WL.InGamePlayer.RevEatFood(strPacket, ref iReadPos);
                                            break;
                                    }
                                }
                                break;
                            // Exp storage. Whatever the sub-kind, the storage form's exp box is
                            // refreshed afterwards if the form exists.
                            case 218:
                                byKind2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byKind2)
                                {
                                    case 1://REV 存储经验药水回应
                                        WL.GameManager.StorageManager.RevStoreExpP(strPacket, ref iReadPos);
                                        break;
                                    case 2://REV 清空
                                        WL.GameManager.StorageManager.RevClearExpP(strPacket, ref iReadPos);
                                        break;
                                    case 3://REV 领出去使用
                                        WL.GameManager.StorageManager.RevUseExpP(strPacket, ref iReadPos);
                                        break;
                                }
                                if (UIHandle.UI_StorageForm != null)
                                    UIHandle.UI_StorageForm.DoReSetExpBox();
                                break;
                            case 220:
                                if (UIHandle.UI_BlessBallon)
                                    UIHandle.UI_BlessBallon.RevCommand(strPacket, ref iReadPos);
                                break;
                            // Reads eleven fields in argument order: ushort, byte, byte, byte,
                            // ushort, double, byte, byte, ushort, byte, byte. The trailing false
                            // is a fixed argument, not packet data.
                            case 221:
                                WL.InGamePlayer.FitEquip(
                                    CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<double>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos),
                                    CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), false
                                    );
                                break;
                            case 209: break;
                            case 219: break;
                            default:
                                break;
                        }
                        break;
                    // Mission list changes for the local player, through the Player alias.
                    case 24:
                        {
                            switch (byKind)
                            {
                                // Add a mission: a ushort ID followed by a byte group.
                                case 1:	//任務容量有多 加入任務
                                    ushort id = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
                                    byte group = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                    Player.AddMission(id, group);
                                    break;
                                case 2:	//移除任務
                                    var id2 = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
                                    var group2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                    Player.DelMission(id2, group2);
                                    break;
                                case 3:	//任務容量沒多
                                    UIHandle.AC_shortMsgForm.showMsg("任务容量已满..", 2.0f);
                                    break;
                                // The group for this clear is read as a ushort, two bytes wide,
                                // unlike the byte group in kinds 1 and 2.
                                case 4:	//清除 old mission 資料, 全部變成 new task
                                    var group3 = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
                                    Player.FreeMission(group3);
                                    break;
                                case 5:
                                    var id5 = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
                                    var kind5 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                    Player.SetBitMission(id5, kind5);
                                    break;
                                // Kinds 6 and 7 hand the whole packet to the initial mission
                                // loaders.
                                case 6:	//有多個任務 加入自己mission
                                    Player.RevInitMission(strPacket);
                                    break;
                                case 7:
                                    Player.RevInitBitMission(strPacket);
                                    break;
                            }
                            break;
                        }
                    // Player trading and the transport form.
                    case 25:
                        {
                            switch (byKind)
                            {
                                case 1:
                                    WL.GameManager.TradeItemManager.RevStartTrade(strPacket, ref iReadPos);
                                    break;
                                case 2:
                                    WL.GameManager.TradeItemManager.RevFail(strPacket, ref iReadPos);
                                    break;
                                case 3:
                                    WL.GameManager.TradeItemManager.RevTradeInfo(strPacket, ref iReadPos);
                                    break;
                                case 20:    // transport
                                    UIHandle.TransportForm.RevDeliverMode(strPacket, ref iReadPos);
                                    break;
                                case 21:
                                    WL.InGamePlayer.ReBadoDeliver(strPacket, ref iReadPos); break;
                                case 22:    // 傳送 訊息
                                    UIHandle.TransportForm.RevDeliverMsg(strPacket, ref iReadPos);
                                    break;
                                case 23:    // List傳送
                                    UIHandle.TransportForm.RevDeliverInfo(strPacket, ref iReadPos);
                                    break;
                                case 43:    //COPY SKILL不符合條件
                                    byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                    switch (byTemp)
                                    {
                                        case 1:
                                            UIHandle.AC_shortMsgForm.showMsg("有一方玩家Lv未满100级！", 2.0f);
                                            break;
                                        case 2:
                                            UIHandle.AC_shortMsgForm.showMsg("有一方玩家游戏时间不足，无法交易！", 2.0f);
                                            break;
                                        case 3:
                                            UIHandle.AC_shortMsgForm.showMsg("对方玩家上线不足，无法交易", 2.0f);
                                            break;
                                        case 4:
                                            UIHandle.AC_shortMsgForm.showMsg("交易对象未达100等无法进行交易", 2.0f);
                                            break;
                                    }
                                    break;
                                // A play-time byte: 1 marks the local player as short of play time
                                // and 2 as having enough. Other values leave the flag unchanged.
                                case 44:    // 玩家遊戲時間改變
                                    byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                    switch (byTemp)
                                    {
                                        case 1:
                                            WL.InGamePlayer.isEnoughPlayTime = false;
                                            break;
                                        case 2:
                                            WL.InGamePlayer.isEnoughPlayTime = true;
                                            break;
                                    }
                                    break;
                            }
                            break;
                        }
                    // Gold changes. Each handled kind reads one int, except 3, 7 and 11, which
                    // only show notices.
                    case 26:
                        iTemp = 0;
                        switch (byKind)
                        {
                            case 1:
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                // The gain notice and sound appear only when AddGold returns true;
                                // a refused gain is silent.
                                if (WL.InGamePlayer != null && WL.InGamePlayer.AddGold(iTemp))
                                {
                                    UIHandle.AC_shortMsgForm.showMsg("获得 " + iTemp.ToString() + "金", 2.0f);
                                    WL.PlaySEB("wav0152");
                                }
                                break;
                            case 2:
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                if (WL.InGamePlayer != null && WL.InGamePlayer.DelGold(iTemp))
                                    UIHandle.AC_shortMsgForm.showMsg("减少 " + iTemp.ToString() + "金", 2.0f);
                                break;
                            case 3:
                                UIHandle.AC_shortMsgForm.showMsg("身上金钱已达上限..", 2.0f);
                                break;
                            // Sets the amount outright rather than adding to it.
                            case 4:
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.Gold = iTemp;
                                break;
                            case 5:
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.AddSaleGold(iTemp);
                                break;
                            case 6:
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.DelSaleGold(iTemp);
                                break;
                            case 7:
                                byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byTemp)
                                {
                                    case 1:
                                        UIHandle.AC_shortMsgForm.showMsg("摆摊交易失败", 2.0f);
                                        break;
                                }
                                break;
                            // Adds to the ATM balance with a ceiling of 400000000, so 399999000 +
                            // 5000 gives 400000000.
                            case 8:
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.ATMGold = Mathf.Min(WL.InGamePlayer.ATMGold + iTemp, 400000000);
                                break;
                            // Subtracts with a floor of 0, so 1000 - 5000 gives 0.
                            case 9:
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.ATMGold = Mathf.Max(WL.InGamePlayer.ATMGold - iTemp, 0);
                                break;
                            // Sets the ATM balance outright. Unlike the other cases here it does
                            // not check for a missing local player.
                            case 10:
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                WL.InGamePlayer.ATMGold = iTemp;
                                break;
                            case 11:
                                UIHandle.AC_shortMsgForm.showMsg("对方已超过ATM的存款额度", 2.0f);
                                break;
                        }
                        break;
                    // NPC shop results. Both scratch values are reset, so a reason with no text
                    // leaves sMsg empty and shows nothing.
                    case 27:
                        by2 = 0;
                        sMsg = string.Empty;
                        switch (byKind)
                        {
                            case 1:
                                by2 = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iReadPos);
                                switch (by2)
                                {
                                    case 1:
                                        sMsg = "抱歉，你的金钱不够喔！";
                                        break;
                                    case 2:
                                        sMsg = "抱歉，你的物品栏已经满了！";
                                        break;
                                    case 3:
                                        sMsg = "抱歉，你买的数量物品栏放不下喔！";
                                        break;
                                    case 4:
                                        sMsg = "抱歉，交易失败";
                                        break;
                                }
                                // Only a known reason code shows a message.
                                if (string.IsNullOrEmpty(sMsg) == false)
                                    UIHandle.AC_shortMsgForm.showMsg(sMsg, 2.0f);
                                break;
                            // Sale failures use their own code table, with 5 added for the daily
                            // limit.
                            case 2:
                                by2 = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iReadPos);
                                switch (by2)
                                {
                                    case 1:
                                        sMsg = "抱歉，你的金钱已经满了！";
                                        break;
                                    case 2:
                                        sMsg = "抱歉，你的物品栏没这物品喔！";
                                        break;
                                    case 3:
                                        sMsg = "抱歉，你所卖的物品没有这么多喔！";
                                        break;
                                    case 4:
                                        sMsg = "抱歉，交易失败";
                                        break;
                                    case 5:
                                        sMsg = "贩卖NPC交易金额超过当日限制";
                                        break;
                                }
                                if (string.IsNullOrEmpty(sMsg) == false)
                                    UIHandle.AC_shortMsgForm.showMsg(sMsg, 2.0f);
                                break;
                            // Kinds 3 and 4 open the sell-to-NPC form on the item or the equipment
                            // tab.
                            case 3://Thing
                                UIHandle.SaleToNpcForm.Appear(E_NpcStoreKind.Thing);
                                break;
                            case 4://Equip
                                UIHandle.SaleToNpcForm.Appear(E_NpcStoreKind.Equip);
                                break;
                            case 6:
                                WL.GameManager.ThingManage.RevSellItemMsg(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Bank gold and bank forms.
                    case 29:
                        switch (byKind)
                        {
                            case 1:
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.AddBankGold(iTemp);
                                break;
                            case 2:
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.DelBankGold(iTemp);
                                break;
                            case 3:
                                UIHandle.AC_shortMsgForm.showMsg("钱庄容量不足..", 2.0f);
                                break;
                            case 4:
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.RevInitBankGold(strPacket, ref iReadPos);
                                break;
                            case 5:
                                UIHandle.MoneyBankForm.Appear();
                                break;
                            // The portable-warehouse index is reset to 0 before the bank item form
                            // opens, so the form shows the main bank.
                            case 6:
                                UIHandle.UI_ItemForm.mbyPortableWarehouseIdx = 0;
                                UIHandle.UI_BankForm.Appear();
                                break;
                        }
                        break;
                    // Bank item storage, handled by the static CBankThingManage.
                    case 30:
                        switch (byKind)
                        {
                            case 1:
                                CBankThingManage.RevInitThing(strPacket, ref iReadPos);
                                break;
                            case 2:
                                CBankThingManage.RevGetItem(strPacket, ref iReadPos);
                                break;
                            case 3:
                                CBankThingManage.RevDelItem(strPacket, ref iReadPos);
                                break;
                            case 4:
                                CBankThingManage.RevGetItemIdx(strPacket, ref iReadPos);
                                break;
                            case 5:
                                CBankThingManage.RevDelItemIdx(strPacket, ref iReadPos);
                                break;
                            case 6:
                                CBankThingManage.RevBankFormStopDrawAnimated();
                                break;
                            case 7:
                                CBankThingManage.RevBankFormStopSaveAnimated();
                                break;
                            case 8:
                                CBankThingManage.ClearAllThing();
                                break;
                            case 10:
                                CBankThingManage.RevMoveItem(strPacket, ref iReadPos);
                                break;
                            case 11:    //Rev 解除鎖定格數成功
                                CBankThingManage.RevReleaseBankGridResult(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Inn, sleep and event-ask permissions.
                    case 31:
                        switch (byKind)
                        {
                            case 1:
                                // Result byte: 0 or 2 allows asking the server for events again; 1
                                // and any other value leave the permission alone.
                                byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byTemp)
                                {
                                    case 0:
                                    case 2:
                                        WL.GameManager.EventManage.IsCanAskServerEvent = true;
                                        break;
                                    case 1:
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 2:
                                WL.GameManager.EventManage.RevPlayerRestINN(strPacket, ref iReadPos);
                                break;
                            case 3:
                                WL.GameManager.INNManager.SaveINNFNpc(strPacket, ref iReadPos);
                                break;
                            case 4:
                                WL.GameManager.INNManager.DelINNFNpc(strPacket, ref iReadPos);
                                break;
                            case 5:
                                WL.GameManager.INNManager.SavePlayerFNpc(strPacket, ref iReadPos);
                                break;
                            case 6:
                                WL.GameManager.INNManager.RevInitINNFNpc(strPacket, ref iReadPos);
                                break;
                            case 7:
                                UIHandle.INNForm.Appear();
                                break;
                            // Starts sleeping: sets the living flag and the black sleep state,
                            // then plays the sleep effect.
                            case 10:
                                WL.GameManager.EventManage.IsLiving = true;
                                WL.GameManager.EventManage.ESleepState = E_SleepState.Black;
                                WL.GameManager.EffectManager.PlaySleepEffect();
                                break;
                            case 11:
                                WL.GameManager.INNManager.SavePlayerNpcWithBackUPInnFNpc(strPacket, ref iReadPos);
                                break;
                            case 12:
                                UIHandle.INNForm.OnShowStateChange();
                                if (UIHandle.UI_GroupForm != null)
                                {
                                    UIHandle.UI_GroupForm.OnShowStateChange();
                                }
                                break;
                        }
                        break;
                    // Emotes read on from the cursor; poses take the whole packet.
                    case 32:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.EmotiomActionManager.RevEmotion(strPacket, ref iReadPos);
                                break;
                            case 2:
                                WL.GameManager.HumManage.RevPose(strPacket);
                                break;
                        }
                        break;
                    // PK and fight-join refusals, plus server flags.
                    case 33:
                        switch (byKind)
                        {
                            case 1:
                                byte revMsg = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iReadPos);
                                switch (revMsg)
                                {
                                    case 1:
                                        UIHandle.AC_shortMsgForm.showMsg("对方未开 PK 开关", 2.0f);
                                        break;
                                    case 2:
                                        UIHandle.AC_shortMsgForm.showMsg("对方未开参战开关", 2.0f);
                                        break;
                                    case 3:
                                        UIHandle.AC_shortMsgForm.showMsg("北斗星君问答中无法观战", 2.0f);
                                        break;
                                    case 4:
                                        UIHandle.AC_shortMsgForm.showMsg("特殊战斗不能参战", 2.0f);
                                        break;
                                    case 5:
                                        UIHandle.AC_shortMsgForm.showMsg("城门战,不同盟不能参战", 2.0f);
                                        break;
                                    case 6:
                                        UIHandle.AC_shortMsgForm.showMsg("城门战,不同团不能参战", 2.0f);
                                        break;
                                    case 7:
                                        UIHandle.AC_shortMsgForm.showMsg("该玩家目前在住宿中", 2.0f);
                                        break;
                                    case 8:
                                        UIHandle.AC_shortMsgForm.showMsg("对方忙碌中", 2.0f);
                                        break;
                                    case 9:
                                        UIHandle.AC_shortMsgForm.showMsg("此战斗禁止参战", 2.0f);
                                        break;
                                    case 10:
                                        UIHandle.AC_shortMsgForm.showMsg("对方未开组队开关", 2.0f);
                                        break;
                                    case 11:
                                        UIHandle.AC_shortMsgForm.showMsg("此战斗禁止观战", 2.0f);
                                        break;
                                    case 12:
                                        UIHandle.AC_shortMsgForm.showMsg("本活动已达每日参加次数上限，无法传送", 2.0f);
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            // Server flags are applied only if the flag system exists.
                            case 2:
                                if (Flags.Systems != null)
                                    Flags.Systems.RevServerFlag(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Account-level actions: role deletion, point cards, serial codes and the
                    // survey flag.
                    case 35:
                        switch (byKind)
                        {
                            // 換帳號
                            case 1:
                                break;
                            // Role deletion result byte: 1 passes on to the login UI, and 2 to 4
                            // show failure notices.
                            case 2:
                                byTemp = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iReadPos);
                                switch (byTemp)
                                {
                                    case 1:
                                        WL.GameManager.UILogin.RevDeleteRole(strPacket, ref iReadPos);
                                        break;
                                    case 2:
                                        UIHandle.AC_shortMsgForm.showMsg("删除角色密码输入错误", 2.0f);
                                        break;
                                    case 3:
                                        UIHandle.AC_shortMsgForm.showMsg("删除角色暗码输入错误", 2.0f);
                                        break;
                                    case 4:
                                        UIHandle.AC_shortMsgForm.showMsg("角色删除失败", 2.0f);
                                        break;
                                }
                                break;
                            case 3:		//扣點數
                                WL.GameManager.ShoppingManager.RecvCardAddPointResult(strPacket, ref iReadPos);
                                break;
                            case 4:
                                WL.GameManager.ShoppingManager.RevSavePoint(strPacket, ref iReadPos);
                                break;
                            // Serial-code result shown as a flying message. Code 9 clears the
                            // serial input field instead of showing a message.
                            case 5:		//Rev 兌換序號
                                byte byResult = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iReadPos);
                                switch (byResult)
                                {
                                    case 1:
                                        WL.GameManager.FlyMsgManager.AddMsg("无效的序号，请检查输入的序号是否正确");
                                        break;
                                    case 2:
                                        WL.GameManager.FlyMsgManager.AddMsg("已领取过该序号奖励");
                                        break;
                                    case 3:
                                        WL.GameManager.FlyMsgManager.AddMsg("物品栏空间不足，请先确认物品栏空间再进行兑换");
                                        break;
                                    case 4:
                                        WL.GameManager.FlyMsgManager.AddMsg("该序号已被使用");
                                        break;
                                    case 9:
                                        if (UIHandle.UI_SystemForm != null)
                                            UIHandle.UI_SystemForm.SerialInput.value = string.Empty;
                                        break;
                                }
                                break;
                            case 6:
                                //RevChangeSex
                                break;
                            case 7:
                                //CG setPack
                                break;
                            case 8:
                                //CG LocIn
                                break;
                            case 9:
                                break;
                            case 12:    //Rev 問卷再次勾選
                                WL.GameManager.isReview = true;
                                break;
                            // The survey flag is set when the byte is 0; a byte of 1 or more
                            // leaves isReview unchanged.
                            case 13:    //Rev 能否開啟問卷
                                byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                if (byTemp < 1)
                                    WL.GameManager.isReview = true;
                                break;
                        }
                        break;
                    // Organization messages. Most kinds go straight to OrganManager and read on
                    // from the cursor; many kinds are accepted and ignored.
                    case 39:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.OrganManager.RevCreateMsg(strPacket, ref iReadPos);
                                break;
                            case 2:  //Rev 所有組織Message
                                WL.GameManager.OrganManager.Receive(strPacket, ref iReadPos);
                                break;
                            case 3:	//彈出詢問視窗, 是否接受 邀請 
                                WL.GameManager.OrganManager.RevInviteOrgan(strPacket, ref iReadPos);
                                break;
                            case 4:
                                WL.GameManager.OrganManager.RevInviteMsg(strPacket, ref iReadPos);
                                break;
                            case 5:
                                break;
                            case 6:
                                WL.GameManager.OrganManager.RevDelMember(strPacket, ref iReadPos);
                                break;
                            case 7:
                                WL.GameManager.OrganManager.RevDelMemberMsg(strPacket, ref iReadPos);
                                break;
                            case 8:
                                WL.GameManager.OrganManager.RevAddMember(strPacket, ref iReadPos);
                                break;
                            case 9:
                                WL.GameManager.OrganManager.RevSceneAllTitle(strPacket, ref iReadPos);
                                break;
                            case 10:
                                WL.GameManager.OrganManager.RevDisMissArmy(strPacket, ref iReadPos);
                                break;
                            case 11:
                                WL.GameManager.OrganManager.RevNewMemo(strPacket, ref iReadPos);
                                break;
                            case 12:
                                WL.GameManager.OrganManager.RevSetDeputy(strPacket, ref iReadPos);
                                break;
                            case 13:
                                WL.GameManager.OrganManager.RevSetNonDeputy(strPacket, ref iReadPos);
                                break;
                            case 14:
                                WL.GameManager.OrganManager.RevSetChief(strPacket, ref iReadPos);
                                break;
                            case 15:
                                WL.GameManager.OrganManager.RevErrorMsg(strPacket, ref iReadPos);//授旗訊息
                                break;
                            case 16:
                                WL.GameManager.OrganManager.RevDismissData(strPacket, ref iReadPos);
                                break;
                            case 17:
                                WL.GameManager.OrganManager.RevUseDefineText();//傳送成功
                                break;
                            case 18:
                                WL.GameManager.OrganManager.RevAskSetSubChief(strPacket, ref iReadPos);//對方授與副盟旗
                                break;
                            case 19:
                                WL.GameManager.OrganManager.RevAskSetChief(strPacket, ref iReadPos);//對方授與盟旗
                                break;
                            case 20:
                                if (UIHandle.AC_shortMsgForm != null)
                                    UIHandle.AC_shortMsgForm.showMsg("组织信箱已满!!", 1.2f);
                                break;
                            case 21:
                                break;
                            case 22:
                                break;
                            case 23:
                                break;
                            case 24:
                                WL.GameManager.OrganManager.RevSetDuty(strPacket, ref iReadPos);
                                break;
                            case 25://簽到時間到
                                WL.GameManager.OrganManager.RevSuccessMsg(strPacket, ref iReadPos);
                                break;
                            case 26:    //參予戰鬥 x人
                                break;
                            case 27:    //參予戰鬥 x人
                                break;
                            case 28:    //參予戰鬥 x人
                                break;
                            // The reason byte is read even when the short-message form is missing,
                            // so the cursor moves the same way either way.
                            case 29:
                                byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                if (UIHandle.AC_shortMsgForm != null) 
                                {
                                    // Codes 1 to 9 each name an organization action that is
                                    // blocked while the siege runs; other codes show nothing.
                                    switch (byTemp)
                                    {
                                        case 1:
                                            UIHandle.AC_shortMsgForm.showMsg("攻城战期间无法使用离开功能", 2.0f);
                                            break;
                                        case 2:
                                            UIHandle.AC_shortMsgForm.showMsg("攻城战期间无法使用删除功能", 2.0f);
                                            break;
                                        case 3:
                                            UIHandle.AC_shortMsgForm.showMsg("攻城战期间无法使用解散功能", 2.0f);
                                            break;
                                        case 4:
                                            UIHandle.AC_shortMsgForm.showMsg("攻城战期间玩家不可删除角色", 2.0f);
                                            break;
                                        case 5:
                                            UIHandle.AC_shortMsgForm.showMsg("攻城战期间无法创立组织", 2.0f);
                                            break;
                                        case 6:
                                            UIHandle.AC_shortMsgForm.showMsg("攻城战期间无法使用加入组织功能", 2.0f);
                                            break;
                                        case 7:
                                            UIHandle.AC_shortMsgForm.showMsg("攻城战期间无法使用组织任用功能", 2.0f);
                                            break;
                                        case 8:
                                            UIHandle.AC_shortMsgForm.showMsg("攻城战期间无法使用组织免职功能", 2.0f);
                                            break;
                                        case 9:
                                            UIHandle.AC_shortMsgForm.showMsg("攻城战期间无法使用组织让位功能", 2.0f);
                                            break;
                                    }
                                }
                                break;
                            case 30:
                                break;
                            case 31:
                                break;
                            case 32:
                                break;
                            case 33:
                                break;
                            case 34:
                                break;
                            case 40:
                                if (UIHandle.UI_CreateGuildForm != null)
                                {
                                    UIHandle.UI_CreateGuildForm.Appear();
                                }
                                break;
                            case 50:
                                break;
                            case 51:
                                break;
                            case 52:
                                break;
                            case 53:
                                break;
                            case 54:
                                break;
                            case 55:
                                break;
                            case 56:
                                break;
                            case 57:
                                break;
                            case 58:
                                break;
                            case 59:
                                break;
                            case 60:
                                WL.GameManager.OrganManager.RevUpdateMemberInfo(strPacket, ref iReadPos);
                                break;
                            case 61:
                                WL.GameManager.OrganManager.RevUpdateMemberConnectStatus(strPacket, ref iReadPos);
                                break;
                            // Join notice. Only result 1 shows it, and only when the short form
                            // and the local player both exist; the name comes from OrganManager at
                            // that moment.
                            case 62:
                                byTemp = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byTemp)
                                {
                                    case 1:
                                        if (UIHandle.AC_shortMsgForm != null && WL.InGamePlayer != null)
                                            UIHandle.AC_shortMsgForm.showMsg("欢迎加入[" + WL.GameManager.OrganManager.Name + "]", 1.5f);
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 63:
                                WL.GameManager.OrganManager.RevAbdicate(strPacket, ref iReadPos);
                                break;
                            case 64:
                                WL.GameManager.OrganManager.RevRandomOrgList(strPacket, ref iReadPos);
                                break;
                            case 65://Rev 幫會加入訊息告知
                                WL.GameManager.OrganManager.RevApplyAddOrgAns(strPacket, ref iReadPos);
                                break;
                            case 66:
                                WL.GameManager.OrganManager.RevPlayerApplyAddOrg(strPacket, ref iReadPos);//申請加入訊息
                                break;
                            case 67:
                                WL.GameManager.OrganManager.RevClearApplyInfo(strPacket, ref iReadPos);
                                break;
                            case 68:
                                WL.GameManager.OrganManager.RevClearAllApplyInfo(strPacket, ref iReadPos);
                                break;
                            case 69:
                                WL.GameManager.OrganManager.RevSearchOrgAns(strPacket, ref iReadPos);
                                break;
                            case 70:
                                WL.GameManager.OrganManager.RevTop100OrganList(strPacket, ref iReadPos);
                                break;
                            case 71://Rev 單一幫會之寶箱資訊
                                WL.GameManager.OrganManager.RevOneOrganBoxWinNum(strPacket, ref iReadPos);
                                break;
                            case 72://Rev 所有幫會之寶箱資訊
                                WL.GameManager.OrganManager.RevAllOrganBoxWinNum(strPacket, ref iReadPos);
                                break;
                            case 73://Rev 開啟退散時間
                                WL.GameManager.OrganManager.RevGetOrganBoxTime(strPacket, ref iReadPos);
                                break;
                            case 74://Rev 退散重置幫會資訊
                                WL.GameManager.OrganManager.RevResetOrganBoxInfo(strPacket, ref iReadPos);
                                break;
                            case 75://Rev 退散完成, 即將換下一個幫會
                                WL.GameManager.OrganManager.RevOrganBoxEnd(strPacket, ref iReadPos);
                                break;
                            case 76://Rev 得獎二個字
                                WL.GameManager.OrganManager.RevGuildChestReward(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Hotkey settings; the form gets the whole packet.
                    case 40:
                        switch (byKind)
                        {
                            case 1://Rev 鍵盤設定值
                                Game.Logic.UIHandle.UI_HotKeyForm.ReceiveData(strPacket);
                                break;
                        }
                        break;
                    // The wedding manager gets the kind and does its own branching.
                    case 45:
                        //情人系統
                        WL.GameManager.WeddingManager.RevMessage(byKind, strPacket, ref iReadPos);
                        break;
                    // Fight actions, skills and areas, read on from the cursor.
                    case 50:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.FightManage.RevAttackSkill(strPacket, ref iReadPos);
                                break;
                            case 2:
                                WL.GameManager.FightManage.RevApplyUseItem(strPacket, ref iReadPos);
                                break;
                            case 3:
                                WL.GameManager.FightManage.RevSpecEffect(strPacket, ref iReadPos);
                                break;
                            case 4:
                                WL.GameManager.FightManage.RevCounterAtr(strPacket, ref iReadPos);
                                break;
                            case 5:
                                WL.GameManager.FightManage.RevLearnSkill(strPacket, ref iReadPos);
                                break;
                            case 6:
                                WL.GameManager.FightManage.RevFightArea(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Fight attribute changes and the turn timer reset.
                    case 51:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.FightManage.RevChangeAttrib(strPacket, ref iReadPos);
                                break;
                            case 2:
                                WL.GameManager.FightManage.ReSetTime();
                                break;
                        }
                        break;
                    // Only kind 1 starts the countdown; it reads nothing from the packet.
                    case 52:    //倒數計時
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.FightManage.SetCountDown();
                                break;
                        }
                        break;
                    // Fight status updates. Kinds 9 and 10 are accepted and ignored.
                    case 53:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.FightManage.RevRestoreStatus(strPacket, ref iReadPos);
                                break;
                            case 2:
                                WL.GameManager.FightManage.RevDead(strPacket, ref iReadPos);
                                break;
                            case 3:
                                WL.GameManager.FightManage.RevFlyOut(strPacket, ref iReadPos);
                                break;
                            case 4:
                                WL.GameManager.FightManage.RevFlyTreasure(strPacket, ref iReadPos);
                                break;
                            case 5:
                                WL.GameManager.FightManage.RevActSetOK(strPacket, ref iReadPos);
                                break;
                            case 6:
                                WL.GameManager.FightManage.RevHelpMsg(strPacket, ref iReadPos);
                                break;
                            case 7:
                                WL.GameManager.FightManage.RevChgColmRow(strPacket, ref iReadPos);
                                break;
                            case 8:
                                WL.GameManager.FightManage.RevKillEmyNum(strPacket, ref iReadPos);
                                break;
                            case 9:
                                break;
                            case 10:
                                break;
                        }
                        break;
/*体坛*/        case 57:
                        // Sport equipment and mini-games.
                        switch (byKind)
                        {
                            case 1://Rev Open体育器材回覆
                                WL.GameManager.SportManage.Open(strPacket, ref iReadPos);
                                break;
                            case 2://Rev Close體育器材回覆
                                WL.GameManager.SportManage.Close();
                                break;
                            // Reason byte: 1 and 2 are refusals, and 3 passes on to the cost info
                            // reader.
                            case 3://Rev 使用体育器材，無法遊玩
                                by1 = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iReadPos);
                                switch (by1)
                                {
                                    case 1:
                                        UIHandle.AC_shortMsgForm.showMsg("目前禁止此功能", 2.0f);
                                        break;
                                    case 2:
                                        UIHandle.AC_shortMsgForm.showMsg("该玩家目前禁止此功能", 2.0f);
                                        break;
                                    case 3:
                                        WL.GameManager.SportManage.RevCostInfo(strPacket, ref iReadPos);
                                        break;
                                }
                                break;
                            // The conundrum game gets the kind as well as the cursor.
                            case 8:
                                WL.GameManager.ConundrumGameMgr.RevCommand(strPacket, ref iReadPos,byKind);
                                break;
                            case 9:
                                UIHandle.UI_PokeGame.RevCommand(strPacket, ref iReadPos);
                                break;
                            case 12:
                                if (UIHandle.RouteHappyForm != null)
                                    UIHandle.RouteHappyForm.RevPacket(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Types 62 and 64 go to the CUtensilManage singleton with the kind.
                    case 62:
                        CUtensilManage.Instance.RevMsg(strPacket, ref iReadPos,byKind);
                        break;
                    // Character select list; only kind 1 is handled.
                    case 63:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.UILogin.RevCharacterToSelect(strPacket);
                                break;
                            default:
                                break;
                        }
                        break;
                    case 64:
                        CUtensilManage.Instance.RevMakeMsg(strPacket, ref iReadPos, byKind);
                        break;
                    // Tents, pillars and idle house NPCs.
                    case 65:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.CampManager.RevNewCamp(strPacket, ref iReadPos);
                                break;
                            case 2:
                                UIHandle.AC_shortMsgForm.showMsg("本场景帐篷数已达上限，不能再新增帐篷!!!", 2.0f);
                                break;
                            // Loads the existing tents and then adds all of them to the scene, in
                            // that order.
                            case 3:
                                WL.GameManager.CampManager.RevOldCamp(strPacket, ref iReadPos);
                                WL.GameManager.CampManager.AddAllCamp();
                                break;
                            case 4:
                                WL.GameManager.CampManager.RevPlayersCloseCamp(strPacket, ref iReadPos);
                                break;
                            case 5:
                                UIHandle.AC_shortMsgForm.showMsg("屋主已经收起帐篷", 2.0f);
                                break;
                            case 6:
                                UIHandle.AC_shortMsgForm.showMsg("本服务器帐篷数已达上限，不能再新增帐篷!!!", 2.0f);
                                break;
                            case 7:
                                CUtensilManage.Instance.RevSetHomeOpenKind(strPacket, ref iReadPos);
                                break;
                            case 8:
                                UIHandle.AC_shortMsgForm.showMsg("此帐棚, 目前禁止进入", 1.5f);
                                break;
                            case 11:
                                WL.GameManager.PillarManage.RevData(strPacket, ref iReadPos);
                                break;
                            case 12:
                                break;
                            case 13:	//調整柱樁
                                WL.GameManager.PillarManage.RevAdjustPillar(strPacket, ref iReadPos);
                                break;
                            case 14:
                                WL.GameManager.CampManager.RevChangCamp(strPacket, ref iReadPos);
                                break;
                            case 15:
                                WL.GameManager.IdleNpcInHouseManager.RevGSPacket(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Pet rebirth packets are dropped when the manager is missing.
                    case 66:
                        if (WL.GameManager.PetRebornManager != null)
                            WL.GameManager.PetRebornManager.RevServerPacket(strPacket, ref iReadPos, byKind);
                        break;
                    // Skill forgetting; only kind 5 is handled.
                    case 67:    //技能遺忘訊息
                        switch (byKind)
                        {
                            case 5:
                                ushort SkillCount = 0;
                                ushort skillid = 0;
                                string skillname = string.Empty;
                                // A ushort count followed by that many ushort skill IDs. A count
                                // of 0 runs no loop and ends with the early return below.
                                SkillCount = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
                                for (int i = 1; i <= SkillCount; i++)
                                {
                                    skillid = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
                                    // An entry whose ID is 0 or below counts as unknown and is
                                    // skipped without changing anything.
                                    COneSkillData data = SkillData.FindOne(skillid);
                                    if (data.ID <= 0)
                                        continue;

                                    // Sets the skill's level to 0 and greys its hotkey. FindOne is
                                    // called a second time here to get the key.
                                    WL.InGamePlayer.Skill[SkillData.FindOne(skillid).Key].SetLv(0);
                                    UIHandle.UI_HotKeyForm.CheckSkillImgGray(skillid);

                                    // Each forgotten name is added on its own line for the notice.
                                    skillname += data.Name + "\n";
                                }
                                // With no known skills in the list, this returns from RevMessage.
                                // That is harmless because nothing follows the switch except the
                                // catch.
                                if (skillname == string.Empty)
                                    return;
                                // Shows one notice that lists every forgotten skill.
                                if (UIHandle.AC_shortMsgForm != null && WL.InGamePlayer != null)
                                    UIHandle.AC_shortMsgForm.showMsg("以下技能已经被遗忘: " + skillname, 3.0f);
                                break;
                        }
                        break;
                    // Activity team messages and top-three rankings, through the static
                    // CActivityManage.
                    case 69:
                        switch (byKind)
                        {
                            case 1:
                                CActivityManage.RevNewVsTeamMsg(strPacket, ref iReadPos);
                                break;
                            case 2:
                                CActivityManage.RevNewVsTop3(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Castle war messages; the handler gets the whole packet.
                    case 70:
                        switch (byKind)
                        {
                            case 1:     //Rev 城堡戰相關訊息
                                WL.GameManager.CastleManage.RevMsgs(strPacket);
                                break;
                        }
                        break;
                    // Prize and mini-game forms. Each kind reads a sub-kind byte; sub-kinds 1 and
                    // 2 spend points and 3 exchanges an item.
                    case 71:
                        switch (byKind)
                        {
                            // Returns from RevMessage before reading the sub-kind when the poke
                            // game form is missing, so the packet is dropped.
                            case 16:
                                if (UIHandle.UI_PokeGame == null)
                                    return;
                                byKind2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byKind2)
                                {
                                    case 1:
                                        UIHandle.UI_PokeGame.RevSubPoint(strPacket, ref iReadPos);
                                        break;
                                    case 2:
                                        UIHandle.UI_PokeGame.RevSubPoint(strPacket, ref iReadPos);
                                        break;
                                    case 3:
                                        UIHandle.UI_PokeGame.RevChangeItem(strPacket, ref iReadPos);
                                        break;
	                                case 4:
		                                UIHandle.UI_PokeGame.RevChangeItem(strPacket, ref iReadPos);
		                                break;
                                }
                                break;
                            // Sub-kind 2 passes the sub-kind value instead of the cursor.
                            case 21:
                                byKind2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byKind2)
                                {
                                    case 2:
                                        if (UIHandle.RouteHappyForm != null)
                                            UIHandle.RouteHappyForm.RevSubPoint(strPacket, byKind2);
                                        break;
                                    case 3:
                                        if (UIHandle.RouteHappyForm != null)
                                            UIHandle.RouteHappyForm.RevChangeItem(strPacket, ref iReadPos);
                                        break;
                                }
                                break;
                            // Kinds 7, 8, 10 and 19 follow one pattern for the doll machine and
                            // three slot-machine forms, and each form is checked for null first.
                            case 7:
                                byKind2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byKind2)
                                {
                                    case 1://Rev 扣彩卷
                                    case 2://Rev 扣勳章
                                        if (UIHandle.CatchDollsForm != null)
                                            UIHandle.CatchDollsForm.RevSubPoint(strPacket, byKind2);
                                        break;
                                    case 3://Rev 兌換物品
                                        if (UIHandle.CatchDollsForm != null)
                                            UIHandle.CatchDollsForm.RevChangeItem(strPacket, ref iReadPos);
                                        break;
                                }
                                break;
                            case 8:
                                byKind2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byKind2)
                                {
                                    case 1://Rev 扣彩卷
                                    case 2://Rev 扣勳章
                                        if (UIHandle.SlotmachForm1 != null)
                                            UIHandle.SlotmachForm1.SlotmachAct(strPacket, byKind2, ref iReadPos);
                                        break;
                                    case 3://Rev 兌換物品
                                        if (UIHandle.SlotmachForm1 != null)
                                            UIHandle.SlotmachForm1.RevSlotmachRewardID(strPacket, ref iReadPos);
                                        break;
                                }
                                break;
                            case 10:
                                byKind2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byKind2)
                                {
                                    case 1://Rev 扣彩卷
                                    case 2://Rev 扣勳章
                                        if (UIHandle.SlotmachForm2 != null)
                                            UIHandle.SlotmachForm2.SlotmachAct(strPacket, byKind2, ref iReadPos);
                                        break;
                                    case 3://Rev 兌換物品
                                        if (UIHandle.SlotmachForm2 != null)
                                            UIHandle.SlotmachForm2.RevSlotmachRewardID(strPacket, ref iReadPos);
                                        break;
                                }
                                break;
                            case 19:
                                byKind2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byKind2)
                                {
                                    case 1://Rev 扣彩卷
                                    case 2://Rev 扣勳章
                                        if (UIHandle.SlotmachForm3 != null)
                                            UIHandle.SlotmachForm3.SlotmachAct(strPacket, byKind2, ref iReadPos);
                                        break;
                                    case 3://Rev 兌換物品
                                        if (UIHandle.SlotmachForm3 != null)
                                            UIHandle.SlotmachForm3.RevSlotmachRewardID(strPacket, ref iReadPos);
                                        break;
                                }
                                break;
                            // Kind 14 adds cases for exchange without an item form, a full-bag
                            // notice and the prize draw.
                            case 14:
                                byKind2 = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                                switch (byKind2)
                                {
                                    case 1://Rev 扣彩卷
                                    case 2://Rev 扣勳章
                                        if (UIHandle.MarioThirdFrom != null)
                                            UIHandle.MarioThirdFrom.RevSubPoint(strPacket, byKind2, ref iReadPos);
                                        break;
                                    case 3://Rev 兌換Item, 開ItemForm
                                        if (UIHandle.MarioThirdFrom != null)
                                            UIHandle.MarioThirdFrom.RevChangeItem(strPacket, ref iReadPos);
                                        break;
                                    case 4://Rev 兌換Item ,大於10次, 只開獎品秀
                                        if (UIHandle.MarioThirdFrom != null)
                                            UIHandle.MarioThirdFrom.RevMissChangeItem(strPacket, ref iReadPos);
                                        break;
                                    case 5:
                                        UIHandle.AC_shortMsgForm.showMsg("物品栏空间不足\n请先清出空间以获得奖品", 2.0f);
                                        break;
                                    case 6://Rev 送出得獎Item, 開始抽獎
                                        if (UIHandle.MarioThirdFrom != null)
                                            UIHandle.MarioThirdFrom.RevMarioGameThirdRewardID(strPacket, ref iReadPos);
                                        break;
                                }
                                break;
                            case 20:
                                break;
                        }
                        break;
                      // The blackboard form gets the kind and reads on from the cursor.
                      case 72:
                          UIHandle.UI_BlackBoardForm.RevMsgs(byKind, strPacket, ref iReadPos);
                        break;
                    // GPS results and reserved exp.
                    case 74:
                        switch (byKind)
                        {
                            case 1://Rev GPS定位結果
                                if (WL.GameManager != null && WL.GameManager.GPSManager != null)
                                    WL.GameManager.GPSManager.RevGPSLocateResult(strPacket, ref iReadPos);
                                break;
                            case 3:
                                if (WL.InGamePlayer != null)
                                    WL.InGamePlayer.RevReserveExpData(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Shop menus, results, limits and diamonds, all read on from the cursor
                    // through ShoppingManager.
                    case 75:    //商城資訊
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.ShoppingManager.DoGetMenuInLogin(strPacket, ref iReadPos);
                                break;
                            case 2:
                                WL.GameManager.ShoppingManager.DoGetNewMenuBySer(strPacket, ref iReadPos);
                                break;
                            case 3:
                                WL.GameManager.ShoppingManager.GetResultToSet2(strPacket, ref iReadPos);
                                break;
                            case 4:
                                WL.GameManager.ShoppingManager.GetResultToSet(strPacket, ref iReadPos);
                                break;
                            case 5:
                                WL.GameManager.ShoppingManager.GetServerShopMsg(strPacket, ref iReadPos);
                                break;
                            case 6:
                                WL.GameManager.ShoppingManager.RevBeatResult(strPacket, ref iReadPos);
                                break;
                            case 7:
                                WL.GameManager.ShoppingManager.RevSerOpenSet(strPacket, ref iReadPos);
                                break;
                            case 8:
                                WL.GameManager.ShoppingManager.GetShopBonus(strPacket, ref iReadPos);
                                break;
                            case 9:
                                WL.GameManager.ShoppingManager.GetResultToSet3(strPacket, ref iReadPos);
                                break;
                            case 10:
                                WL.GameManager.ShoppingManager.DoGetMenuInLogin2(strPacket, ref iReadPos);
                                break;
                            case 11:
                                WL.GameManager.ShoppingManager.DoGetNewMenuBySer2(strPacket, ref iReadPos);
                                break;
                            case 12:
                                WL.GameManager.ShoppingManager.RevDayFloatShop(strPacket, ref iReadPos);
                                break;
                            // Kind 13 only shows the shop hint object on the main form, if that
                            // form exists.
                            case 13:
                                if (CMainForm.Instance != null)
                                {
                                    g_Func.SetGOActive(CMainForm.Instance.ShopHint, true);
                                }
                                break;
                            case 14:
                                UIHandle.AC_shortMsgForm.showMsg("商城忙录中，请稍候", 1.0f);
                                break;
                            case 15:
                                WL.GameManager.ShoppingManager.RevAllLimitInfo(strPacket, ref iReadPos);
                                break;
                            case 16:
                                WL.GameManager.ShoppingManager.RevOneLimitInfo(strPacket, ref iReadPos);
                                break;
                            case 17:
                                WL.GameManager.ShoppingManager.RevPurpleDiamond(strPacket, ref iReadPos);
                                break;
                            case 18:
                                WL.GameManager.ShoppingManager.RevPurpleBuyInfo(strPacket, ref iReadPos);
                                break;
                            case 19:
                                WL.GameManager.ShoppingManager.RevPurpleShopInfo(strPacket, ref iReadPos);
                                break;
                            case 20:
                                WL.GameManager.ShoppingManager.RevDBLimitItemInfo(strPacket, ref iReadPos);
                                break;
                            //紫钻兔
                            case 21:
                                WL.GameManager.ShoppingManager.DBLimitMessage(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // The maid manager singleton gets the kind.
                    case 76://女僕
                        CMaidManager.Instance.RevMaidCommand(strPacket, ref iReadPos,byKind);
                        break;
                    // Career form.
                    case 79:    //Rev 轉生命格式
                        switch (byKind)
                        {
                            case 1:
                                // Kind 1 picks the form type from the player's Stg and Int: equal
                                // gives Balance, higher Stg gives Fight, and anything else gives
                                // Magic. For example, Stg 30 with Int 20 gives Fight.
                                if (Player.Stg == Player.Int)
                                    UIHandle.CareerForm.FormType = E_CareerFormType.Balance;
                                else if (Player.Stg > Player.Int)
                                    UIHandle.CareerForm.FormType = E_CareerFormType.Fight;
                                else
                                    UIHandle.CareerForm.FormType = E_CareerFormType.Magic;
                                UIHandle.CareerForm.Appear();
                                break;
                            case 2:
                                UIHandle.CareerForm.RevErrorMsg(strPacket, ref iReadPos);
                                break;
                        }
                        break;
                    // Special floor items.
                    case 81:
                        switch (byKind)
                        {
                            case 1:
                                WL.GameManager.GoodManager.RevGrowInSpecFloor(strPacket, ref iReadPos);
                                break;
                            case 2:
                                // The int ID decides which items are cleared: the local player's
                                // own ID clears its own items, and any other ID clears the other
                                // players' items.
                                iTemp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                                if (iTemp != WL.InGamePlayer.ID)
                                {
                                    WL.GameManager.GoodManager.ClearOtherSpecDoorItem();
                                }
                                else
                                {
                                    WL.GameManager.GoodManager.ClearSpecDoorItem();
                                }
                                break;
                            case 3:
                                break;
                            case 4:
                                WL.GameManager.GoodManager.ClearSpecDoorItem();
                                break;
                        }
                        break;
                    // Message-board and maid checks; each handled kind only shows a short notice.
                    case 82:        //紅顏知己系統留言板資料
                        switch (byKind)
                        {
                            case 2:
                                break;
                            case 5:
                                UIHandle.AC_shortMsgForm.showMsg("超过三笔留言，无法新增讯息", 1.3f);
                                break;
                            case 6:
                                UIHandle.AC_shortMsgForm.showMsg("留言版空间已满，无法新增讯息", 1.3f);
                                break;
                            case 7:
                                UIHandle.AC_shortMsgForm.showMsg("查无此笔资料，请更新后再行查询", 1.3f);
                                break;
                            case 10:
                                UIHandle.AC_shortMsgForm.showMsg("禁言中不可使用", 1.3f);
                                break;
                            case 16:
                                UIHandle.AC_shortMsgForm.showMsg("无删除此信件之权限", 1.3f);
                                break;
                        }
                        break;
                    case 83://女僕檢核
                        switch (byKind)
                        {
                            case 2:
                                UIHandle.AC_shortMsgForm.showMsg("身上已有相同的宠物", 1.0f);
                                break;
                            case 3:
                                UIHandle.AC_shortMsgForm.showMsg("帐棚已有相同宠物", 1.0f);
                                break;
                            case 4:
                                UIHandle.AC_shortMsgForm.showMsg("宠物寄存员已有相同宠物", 1.0f);
                                break;
                            case 5:
                                UIHandle.AC_shortMsgForm.showMsg("身上宠物栏位不足，无法使用宠物兑换卷",1.0f);
                                break;
                        }
                        break;
                    // Types 85, 86 and 90 pass the kind to their managers, which branch on it.
                    case 85:
                        WL.GameManager.DuplicationManager.RevServerPacket(strPacket, ref iReadPos, byKind);
                        break;
                    case 86:
                        WL.GameManager.LostPropertyManager.RevServerPacket(strPacket, ref iReadPos, byKind);
                        break;
                    case 90:
                        WL.GameManager.ActivityListManage.RevCommand(strPacket, ref iReadPos,byKind);
                        break;
                    case 91: 
                        WL.GameManager.LuckyBagManager.RevCommand(strPacket, ref iReadPos);
                        break;
                    // Types 105, 106 and 122 hand the whole packet, kind included, to their
                    // managers.
                    case 105:
                        WL.GameManager.HangingNetManager.RevPacketFromGS(strPacket);
                        break;
                    case 106:
                        WL.GameManager.AdvertisementManager.RevPacketFromGS(strPacket);
                        break;
                    // Ends the local player's spring bath; nothing is read from the packet.
                    case 121:
                        WL.InGamePlayer.UnDobathSpring();
                        break;
                    case 122:
                        WL.GameManager.OnlineLotteryManager.RevPacketFromGS(strPacket);
                        break;
                    // The PK manager gets the kind and reads on from the cursor.
                    case 183:
                        WL.GameManager.PkManager.RevPacketFromGS(byKind, strPacket, ref iReadPos);
                        break;
                    case 184:
                        // The cursor is passed by value, so this handler's reads do not move
                        // iReadPos here; nothing after it reads from the packet.
                        WL.GameManager.UpgradeAbilityManage.RevPacketFromGS(strPacket, iReadPos);
                        break;
                    // Types 185 to 188 read on from the cursor; 187 and 188 also get the kind.
                    case 185:
                        WL.GameManager.AutoGatherManage.RevPacketFromGS(strPacket, ref iReadPos);
                        break;
                    case 186:       //合作戰鬥
                        WL.GameManager.CooperateFightManager.RevServerPacket(strPacket, ref iReadPos);
                        break;
                    case 187:       //佔領建築系統
                        WL.GameManager.OrgOccupiedBattleMgr.RevServerPacket(strPacket, ref iReadPos, byKind);
                        break;
                    case 188:
                        WL.GameManager.FNpcManage.RevChangePetPacket(strPacket, ref iReadPos, byKind);
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception from a read past the end, a missing manager or form, or a handler
                // itself, is logged against this component. The rest of the packet is dropped, and
                // HandleRevMessage goes on to the next one.
                WL.DebugLog.AddErrLog(this, e);
            }
        }
        #endregion
    }
}
