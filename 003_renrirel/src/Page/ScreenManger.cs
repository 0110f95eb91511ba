/*
 * Connects ScreenAdmin's layout records to the live PageDockScreen windows that show pages owned
 * by main. For the records of CURR_MARK, it creates one window per screen name on first use,
 * wrapping the page that GetPage returns, and applies either saved or default styles to it.
 * OnScreenUpdating copies a window's current state back into its record, but only once onLoad is
 * false. SaveScreen writes those records to disk.
 */
using CommonControlLibrary;
using renrirel.PageScreen;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


namespace renrirel.Page
{
    public class ScreenManger
    {
        private Main main { get; set; }
        private ScreenAdmin screenAdmin { get; set; } = new ScreenAdmin();
        private List<PageDockScreen> screens { get; set; } = new List<PageDockScreen>();
        /// <summary>
        /// Starts true, which makes OnScreenUpdating ignore every call until something sets it to
        /// false.
        /// </summary>
        public bool onLoad { get; set; } = true;
        /// <summary>
        /// Selects which mark's records all name-based lookups in this class use.
        /// </summary>
        public int CURR_MARK { get; set; } = 1;

        public ScreenManger(Main main)
        {
            this.main = main;
        }

        /// <summary>
        /// Resets every screen of the current mark to its default style, creating any missing
        /// window, then records the result and saves. While onLoad is true nothing is recorded, yet
        /// SaveScreen still rewrites the file from the records as they stand.
        /// </summary>
        public void DefaultingScreen()
        {
            var infos = screenAdmin.GetScreenInfosByMark(CURR_MARK);
            foreach(var info in infos)
            {
                var screen = GetScreen(info.name);
                if(screen == null)
                {
                    var page = GetPage(info.name);
                    // A name with no page from GetPage gets no window and is skipped.
                    if (page == null) continue;
                    screen = new PageDockScreen(main, page, info.name, true);
                    screens.Add(screen);
                }

                // 위치 정보는 저장해두어야 불러올 떄 쓰인다.  
                screen.SetScreen(info.defaultScreenStyle);
                // Copies the window's state after SetScreen into its saved style, so the file
                // stores what the reset produced.
                OnScreenUpdating(screen.name);
            }

            // 파일 저장
            SaveScreen();
        }

        /// <summary>
        /// Applies each record's saved style, or its default when nothing was saved, without
        /// recording or saving anything.
        /// </summary>
        public void LoadScreen()
        {
            var infos = screenAdmin.GetScreenInfosByMark(CURR_MARK);
            foreach (var info in infos)
            {
                var screen = GetScreen(info.name);
                if(screen == null)
                {
                    var page = GetPage(info.name);
                    if (page == null) continue;
                    screen = new PageDockScreen(main, page, info.name, true);
                    screens.Add(screen);
                }

                // Pauses the calling thread 100 ms for each screen that has a page, so the ten
                // screens of a mark take at least one second.
                Thread.Sleep(100);

                if (info.savedScreenStyle != null)
                    screen.SetScreen(info.savedScreenStyle);
                else
                {
                    screen.SetScreen(info.defaultScreenStyle);
                }
            }
        }

        public void SaveScreen()
        {
            screenAdmin.Save();
        }

        /// <summary>
        /// Copies visibility and docking (having an MDI parent) into the record. A record with no
        /// saved style is first seeded from its defaults.
        /// </summary>
        public void OnScreenUpdating(string name)
        {
            if(onLoad) return;
            var screen = GetScreen(name);
            var info = GetScreenInfo(name);
            if (screen == null || info == null) return;
            // A first record starts from the default place (where the screen was put), not from nothing.
            if (info.savedScreenStyle == null) { info.savedScreenStyle = new ScreenStyle(); info.Defaulting(); }

            info.savedScreenStyle.visible = screen.Visible;
            info.savedScreenStyle.dock = screen.MdiParent != null;
            // Only a Normal window records its size and position; maximized or minimized windows
            // keep their last normal bounds. For example, a window at (10, 20) 900x500 that is
            // then maximized is saved as Maximized with (10, 20) 900x500.
            if (screen.WindowState == FormWindowState.Normal)
            {
                info.savedScreenStyle.state = screen.WindowState;
                info.savedScreenStyle.size = screen.Size;
                info.savedScreenStyle.position = screen.Location;
            }
            else if (screen.WindowState == FormWindowState.Maximized || screen.WindowState == FormWindowState.Minimized)
            {
                info.savedScreenStyle.state = screen.WindowState;
                // 화면이 최대화, 최소화 된 상태면 해당 상태만 기록
                // 다시 그 화면이 똑같은 상태가 되도록 
            }
        }

        /// <summary>
        /// Returns the first window with this name, or null before one has been created.
        /// </summary>
        public PageDockScreen GetScreen(string name)
        {
            var screens = this.screens.Where(x => x.name == name).ToArray();
            if (screens.Length > 0) return screens.First();
            return null;
        }

        /// <summary>
        /// Maps a screen name to the page control it shows; unknown names give null, which the
        /// callers above treat as having no window.
        /// </summary>
        public UserControl GetPage(string name)
        {
            switch(name)
            {
                case "관심":
                    return main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Favor;
                case "재무":
                    return main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Finance;
                case "주식차트":
                    return main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info;
                case "업종차트":
                    return main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Index;
                case "알림":
                    return main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti;
                case "발굴":
                    return main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Receive;
                case "GT전략":
                    return main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_ReceiveGT;
                case "주문":
                    return main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Trade;
                case "분할정보":
                    return main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk;
                case "로그":
                    return main._Page6_Log;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Looks up by CURR_MARK, so the same name refers to a different record after the mark
        /// changes.
        /// </summary>
        public ScreenInfo GetScreenInfo(string name)
        {
            return this.screenAdmin.GetScreenInfo(CURR_MARK, name);
        }
        public List<ScreenInfo> GetScreenInfosByMark(int mark)
        {
            return this.screenAdmin.GetScreenInfosByMark(mark);
        }

        /// <summary>
        /// A floating window (no MDI parent) is re-docked into main only when its saved style says
        /// undocked and hidden; the record's dock flag is then set true to match.
        /// </summary>
        public void ShowScreen(string name)
        {
            var screen = GetScreen(name);
            var info = GetScreenInfo(name);
            if (screen == null) return;
            if(screen.MdiParent == null)
            {
                if (info.savedScreenStyle != null && !info.savedScreenStyle.dock && !info.savedScreenStyle.visible)
                {
                    info.savedScreenStyle.dock = true;
                    screen.MdiParent = main;
                    screen.SetDockingStyle(true);
                }

                screen.Show();
                screen.BringToFront();
            }
            else
            {
                // Mono shows a window restored while hidden at its icon's bounds: its last normal ones are set again.
                var style = info.savedScreenStyle ?? info.defaultScreenStyle;
                // Only a minimized window is given explicit bounds, taken from the saved style or
                // else the default. For example, a saved style at (815, 540) 1100x430 gives
                // exactly that rectangle, while a Normal window keeps its current bounds.
                Rectangle? normal = screen.WindowState == FormWindowState.Minimized ? new Rectangle(style.position, style.size) : (Rectangle?)null;
                if (normal != null) screen.WindowState = FormWindowState.Normal;
                screen.Show();
                if (normal != null) screen.Bounds = normal.Value;
                screen.BringToFront();
                screen.Focus();
            }
        }

        /// <summary>
        /// Hides every visible window that has no MDI parent and leaves docked windows as they are.
        /// </summary>
        public void HideWrappedScreen()
        {
            var wrappedScreens = this.screens.Where(x => x.MdiParent == null).ToArray();
            foreach(var screen in wrappedScreens)
            {
                var originScreen = GetScreen(screen.name);
                if(originScreen.Visible)
                {
                    originScreen.Hide();
                }
            }
        }
    }
}
