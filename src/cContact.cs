/*
 * Holds the name and three phone numbers for 20 numbered contact slots and moves one slot at a
 * time to and from APP_REGISTRY_ROOT\Contact\<slot>. frmMain loads a slot with
 * GetContactInformations and writes edited text straight into the arrays the properties return. It
 * then saves the slot with SetContactInformations.
 */
using System;
using Microsoft.Win32;

namespace LzContacts
{
    public class cContact
    {
        /// <summary>
        /// Parallel arrays indexed by slot 0–19; a slot's entry stays null until it is loaded or
        /// assigned.
        /// </summary>
        private string[] _strName;
        private string[] _strMobile;
        private string[] _strDomicile;
        private string[] _strBureau;
        /// <summary>
        /// One Outlook id shared by all slots. It holds whatever the last load or assignment put
        /// there, so it must be set for a slot just before that slot is saved.
        /// </summary>
        private int _nOutlookId;

        //--------------------------------------------
        // Constructeur de la classe
        //--------------------------------------------
        public cContact()
        {
            _strName = new string[20];
            _strMobile = new string[20];
            _strDomicile = new string[20];
            _strBureau = new string[20];

            _nOutlookId = -1;
        }
        //--------------------------------------------
        // propriétés de la classe
        //--------------------------------------------
        public string[] strName
        {
            // Returns the array itself, so element writes by callers change this object's state.
            get
            {
                return _strName;
            }
            set
            {
                _strName = value;
            }
        }
        public string[] strMobile
        {
            get
            {
                return _strMobile;
            }
            set
            {
                _strMobile = value;
            }
        }
        public int nOutlookId
        {
            get
            {
                return _nOutlookId;
            }
            set
            {
                _nOutlookId = value;
            }
        }
        public string[] strBureau
        {
            get
            {
                return _strBureau;
            }
            set
            {
                _strBureau = value;
            }
        }
        public string[] strDomicile
        {
            get
            {
                return _strDomicile;
            }
            set
            {
                _strDomicile = value;
            }
        }
        //--------------------------------------------
        // Charge des informations contact
        //--------------------------------------------
        public void GetContactInformations(int nIndex)
        {
            string strKeyName;
            // Slot 3 gives "\Contact\3", appended to the root to form the full key path.
            strKeyName = "\\Contact\\" + nIndex.ToString();
            try
            {
                // A missing value yields the default given here. The Id is cast back to int
                // because SetContactInformations stores it from an int.
                _strName[nIndex] = (string)(Registry.GetValue(cConstants.APP_REGISTRY_ROOT + strKeyName, cConstants.APP_REGISTRY_KEY_NAME, "Not defined"));
                _strMobile[nIndex] = (string)(Registry.GetValue(cConstants.APP_REGISTRY_ROOT + strKeyName, cConstants.APP_REGISTRY_KEY_MOBILE, ""));
                _nOutlookId = (int)(Registry.GetValue(cConstants.APP_REGISTRY_ROOT + strKeyName, cConstants.APP_REGISTRY_KEY_ID, -1));
                _strDomicile[nIndex] = (string)(Registry.GetValue(cConstants.APP_REGISTRY_ROOT + strKeyName, cConstants.APP_REGISTRY_KEY_DOMICILE, ""));
                _strBureau[nIndex] = (string)(Registry.GetValue(cConstants.APP_REGISTRY_ROOT + strKeyName, cConstants.APP_REGISTRY_KEY_BUREAU, ""));
            }
            catch
            {
                // Any failed read or cast resets all five fields. nIndex must still be 0–19, since
                // these lines index the same arrays and an out-of-range index would leave the
                // method as an exception.
                _strName[nIndex] = "Inconnu";
                _strMobile[nIndex] = "";
                _nOutlookId = -1;
                _strBureau[nIndex] = "";
                _strDomicile[nIndex] = "";
            }
        }
        //--------------------------------------------
        // Sauvegarde des informations contact
        //--------------------------------------------
        public void SetContactInformations(int nIndex)
        {
            string strKeyName;
            strKeyName = "\\Contact\\" + nIndex.ToString();

            try
            {
                // Registry.SetValue creates the key when it is absent. A null entry in any array
                // makes its call throw, which skips the remaining writes.
                Registry.SetValue(cConstants.APP_REGISTRY_ROOT + strKeyName, cConstants.APP_REGISTRY_KEY_NAME, _strName[nIndex]);
                Registry.SetValue(cConstants.APP_REGISTRY_ROOT + strKeyName, cConstants.APP_REGISTRY_KEY_BUREAU, _strBureau[nIndex]);
                Registry.SetValue(cConstants.APP_REGISTRY_ROOT + strKeyName, cConstants.APP_REGISTRY_KEY_DOMICILE, _strDomicile[nIndex]);
                Registry.SetValue(cConstants.APP_REGISTRY_ROOT + strKeyName, cConstants.APP_REGISTRY_KEY_MOBILE, _strMobile[nIndex]);
                Registry.SetValue(cConstants.APP_REGISTRY_ROOT + strKeyName, cConstants.APP_REGISTRY_KEY_ID, _nOutlookId);
            }
            catch (Exception e)
            {
                // A failure is only shown in a dialog; the caller is not told and carries on as if
                // the slot were saved.
                cCommon.ShowErrorMessage(cConstants.MSG_ERROR_READING_CONTACT + "\n\r" + e.Message);
                
            }
        }
    }
}
