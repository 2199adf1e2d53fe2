/*
 * Carries the text, icon and button set for a custom message box, together with an optional
 * callback. Whoever shows the dialog passes the user's choice to ProcessCallback, which forwards
 * it to the callback.
 */
using System;

namespace MyCalManager.Helper
{
    public class CustomDialogMessage
    {
        #region Properties

        /// <summary>
        /// Only the four-argument constructor can set this; the parameterless constructor leaves it
        /// null.
        /// </summary>
        public Action<CustomDialogMessageResult> Callback { get; private set; }

        public CustomMessageBoxImage customMessageBoxImage { get; set; }
        public CustomMessageBoxButton customMessageBoxButton { get; set; }
        public String Content { get; set; }
        public bool isDialog { get; set; }

        #endregion Properties

        #region Contructors


        public CustomDialogMessage()
        { 
        
        }

        public CustomDialogMessage(String content, CustomMessageBoxImage MsgBoxImage, CustomMessageBoxButton MsgBoxButton, Action<CustomDialogMessageResult> callback)
        {
            Content = content;
            customMessageBoxImage = MsgBoxImage;
            customMessageBoxButton = MsgBoxButton;
            Callback = callback;
        }

        #endregion Contructors

        #region Methods
        /// <summary>
        /// When no callback was supplied, the result is dropped without error.
        /// </summary>
        public void ProcessCallback(CustomDialogMessageResult result)
        {
            if (Callback != null)
            {
                Callback(result);

            }
        }
        #endregion Methodes
    }
}
