/*
 * Shared string constants: the executable and helper file names, the registry location and value
 * names used for each contact slot, and the dialog texts.
 */
namespace LzContacts
{
    class cConstants
    {
        //----------------------------------------
        // Constantes de l'exe
        //----------------------------------------
        public const string APP_NAME = "LzContacts";
        public const string APP_VERSION = "0.90";
        public const string APP_DEFAULT_IMAGE = "Cont.jpg";
        /// <summary>
        /// Started by Program once the main form has closed.
        /// </summary>
        public const string APP_RELOAD = "LzReload.exe";
        /// <summary>
        /// frmMain puts this helper, quoted and preceded by the application folder, in front of the
        /// chosen phone number to form each slot's shortcut target.
        /// </summary>
        public const string APP_CALL = "MakeCall.exe";

        //----------------------------------------
        // Constantes pour la gestion de la Base de registre
        //----------------------------------------
        public const string APP_REGISTRY_ROOT  = "HKEY_LOCAL_MACHINE\\Software\\LzContact";
        /// <summary>
        /// Value names under APP_REGISTRY_ROOT\Contact\&lt;slot&gt;, read and written by cContact.
        /// Renaming one leaves data already stored under the old name unread.
        /// </summary>
        public const string APP_REGISTRY_KEY_NAME = "Name";
        public const string APP_REGISTRY_KEY_MOBILE = "Mobile";
        public const string APP_REGISTRY_KEY_BUREAU = "Bureau";
        public const string APP_REGISTRY_KEY_DOMICILE = "Domicile";
        public const string APP_REGISTRY_KEY_ID = "Id";

        //----------------------------------------
        // Constantes pour les messages
        //----------------------------------------
        public const string MSG_CONFIRM_QUIT = "Quit application?";
        public const string MSG_ERROR_GENERAL = "General Error:";
        public const string MSG_ERROR_READING_CONTACT = "Error reading contact:";
        public const string MSG_CONFIRM_SAVECONTACT = "Save contact informations:";

    }
}
