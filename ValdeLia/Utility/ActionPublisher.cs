/*
 * Relays account and prompt notifications through one shared ActionPublisher instance, reached via
 * Singleton. Listeners attach handlers to the public Action fields or to the two events. Senders
 * call the matching On method, which runs every attached handler in order and does nothing when
 * none is attached. IsAppExit is a plain flag that any caller can set, while IsFinished starts
 * true and can be set only inside the class.
 */
using System;

namespace ValdeLia.Utility
{
    /// <summary>
    /// 消息传递类    
    /// </summary>
    public class ActionPublisher
    {
        private object m_LockObject = new object();
        /// <summary>
        /// The constructor is private, so the only instance is the one that NestedClass builds.
        /// </summary>
        private ActionPublisher()
        {
            IsFinished = true;
        }

        /// <summary>
        /// App是否已经存在
        /// </summary>
        public bool IsAppExit { get; set; }

        public bool IsFinished { get; private set; }

        private class NestedClass
        {
            public NestedClass() { }

            /// <summary>
            /// The CLR runs this static initializer once and in a thread-safe way, so every read of
            /// Singleton returns the same instance.
            /// </summary>
            public static readonly ActionPublisher Singleton = new ActionPublisher();
        }

        /// <summary>
        /// 单实例入口
        /// </summary>
        public static ActionPublisher Singleton
        {
            get { return NestedClass.Singleton; }
        }

        /// <summary>
        /// These are public fields rather than events, so any code can replace, clear or invoke
        /// them directly, and += combines several handlers.
        /// </summary>
        public Action UserLoginSuc;

        public Action UserBuySuc;

        public Action LoginOrBuy;

        public Action LoginWinTip;

        public Action BuyWinTip;

        public Action OnTrialTip;

        public Action IsVIPExpire;

        public void OnIsVIPExpire()
        {
            if (IsVIPExpire != null)
            {
                IsVIPExpire();
            }
        }

        public void OnOnTrialTip()
        {
            if (OnTrialTip != null)
            {
                OnTrialTip();
            }
        }
        /// <summary>
        /// 当点击转换时检测
        /// </summary>
        public void OnLoginOrBuy()
        {
            if (LoginOrBuy != null)
            {
                LoginOrBuy();
            }
        }

        public void OnBuyWinTip()
        {
            if (BuyWinTip != null)
            {
                BuyWinTip();
            }
        }
        public void OnLoginWinTip()
        {
            if (LoginWinTip != null)
            {
                LoginWinTip();
            }
        }

        /// <summary>
        /// 用户购买成功
        /// </summary>
        public void OnUserBuySuc()
        {
            if (UserBuySuc != null)
            {
                UserBuySuc();
            }
        }

        /// <summary>
        /// 用户登录成功
        /// </summary>
        public void OnUserLoginSuc()
        {
            if (UserLoginSuc != null)
            {
                UserLoginSuc();
            }
        }

        /// <summary>
        /// Because this is an event, outside code can only add or remove handlers, and OnTipTop
        /// raises it with this publisher as sender and EventArgs.Empty.
        /// </summary>
        public event EventHandler<EventArgs> TipTop;

        public void OnTipTop()
        {
            if (TipTop != null)
            {
                TipTop(this, EventArgs.Empty);
            }
        }

        public event EventHandler<EventArgs> UserLoginSucWb;

        public void OnUserLoginSucWb()
        {
            if (UserLoginSucWb != null)
            {
                UserLoginSucWb(this, EventArgs.Empty);
            }
        }


    }
}
