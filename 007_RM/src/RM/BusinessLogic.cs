/*
 * Shows messages and supplies the lookups the therapist's own-data screen uses. MessageCommentOk
 * and PopGlobalMessOk show text in a MessageBox. GlobalizationInterface.Messages reads password
 * texts from the string table by key. NHSClient.Connection returns the "doctors" entry of
 * DataDictionary.Data. Nothing here is cached, so each call reads its source again.
 */
using System;
using System.Windows;
using RehabManager.RMClasses;

namespace RM
{
    public static class BusinessLogic
    {
        /// <summary>
        /// MessageBox.Show takes the second argument as the caption, so comment goes in the title
        /// bar and text goes in the body.
        /// </summary>
        public static void MessageCommentOk(string text, string comment)
        {
            MessageBox.Show(text, comment);
        }
    }

    /// <summary>
    /// Shows an error to the user.
    /// </summary>
    public class PopGlobalMessOk
    {
        /// <summary>
        /// Only the exception's Message is shown, so its type and stack trace never reach the user.
        /// </summary>
        readonly Exception exception;

        public PopGlobalMessOk(Exception exception)
        {
            this.exception = exception;
        }

        public void Show()
        {
            MessageBox.Show(this.exception.Message);
        }
    }

    /// <summary>
    /// The messages of the therapist's own data.
    /// </summary>
    public static class GlobalizationInterface
    {
        public static class Messages
        {
            /// <summary>
            /// Each property passes its own name as the key on every read, so renaming a property
            /// also means renaming its string-table entry.
            /// </summary>
            public static string ExceptionPasswordWrong_1 { get { return Properties.Resources.GetString("ExceptionPasswordWrong_1"); } }
            public static string ExceptionPasswordWrong_2 { get { return Properties.Resources.GetString("ExceptionPasswordWrong_2"); } }
            public static string MessagePasswordMustHave { get { return Properties.Resources.GetString("MessagePasswordMustHave"); } }
            public static string MinimunNumberOfCaracters { get { return Properties.Resources.GetString("MinimunNumberOfCaracters"); } }
            public static string PasswordConfirmationWrong_1 { get { return Properties.Resources.GetString("PasswordConfirmationWrong_1"); } }
            public static string PasswordConfirmationWrong_2 { get { return Properties.Resources.GetString("PasswordConfirmationWrong_2"); } }
        }
    }

    /// <summary>
    /// The therapists' store as the own-data screen reaches it: the doctors document.
    /// </summary>
    public static class NHSClient
    {
        public static object Connection
        {
            // Returns whatever is stored under "doctors" at the moment of the read, typed as
            // object, so callers must cast it themselves.
            get { return DataDictionary.Data["doctors"]; }
        }

        public static class Exceptions
        {
            /// <summary>
            /// It has no members of its own; it only gives callers a type they can catch separately
            /// from other exceptions.
            /// </summary>
            public class CommonException : Exception
            {
            }
        }
    }
}
