/*
 * Wraps the balance target settings for a screen. The view model owns a BalanceTargetService,
 * which holds the settings XML, and records whether the screen may be edited. The parameterless
 * constructor gives the service a new, empty BalanceTarget element. The other constructor hands
 * the caller's element to the service unchanged and sets IsEditable from its argument.
 */
using GalaSoft.MvvmLight;
using System;
using System.Xml.Linq;
using BalanceTargetServices;

namespace BalanceTargetViewModels
{
    class BalanceTargetViewModel : ObservableObject
    {
        #region DO
        BalanceTargetService _BalanceTargetService;
        /// <summary>
        /// Starts true, so a view model made with the parameterless constructor is editable.
        /// </summary>
        private bool _IsEditable = true;
        #endregion
        #region properties
        internal BalanceTargetService BalanceTargetService
        {
            get { return _BalanceTargetService; }
            set { _BalanceTargetService = value; }
        }
        public bool IsEditable { get { return _IsEditable; } set { _IsEditable = value; } }

        public int Target { get { return 0; } set { } }
        public int TargetDisplay { get { return 0; } }
        public int Span { get { return 0; } set { } }
        #endregion
        #region constructors
        public BalanceTargetViewModel()
        {
            BalanceTargetService = new BalanceTargetService();
        }
        /// <summary>
        /// settings is handed to the service; isEditable sets whether the sliders may be edited.
        /// </summary>
        public BalanceTargetViewModel(XElement settings, bool isEditable)
        {
            BalanceTargetService = new BalanceTargetService(settings);
            IsEditable = isEditable;
        }
        #endregion
    }
}

namespace BalanceTargetServices
{
    /// <summary>The settings of the vertical balance target, as the parameter XML holds them.</summary>
    class BalanceTargetService
    {
        public BalanceTargetService()
            : this(new XElement("BalanceTarget"))
        {
        }

        public BalanceTargetService(XElement settings)
        {
            // Keeps a reference to the caller's element rather than a copy, so changes made
            // through Settings show up in the caller's XML tree.
            Settings = settings;
        }

        public XElement Settings { get; private set; }
    }
}
