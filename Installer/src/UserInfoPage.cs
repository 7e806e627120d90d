using System;
using System.Windows.Forms;
using Installer.Multilanguage;

namespace Installer
{
    public partial class UserInfoPage : UserControl
    {
        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="UserInfoPage"/>.
        /// </summary>
        public UserInfoPage()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the labels it sets are created there;
            // called earlier they would still be null.
            InitializeStrings();
        }

        /// <summary>
        /// Inizializza i testi con le stringhe presenti nel linguaggio.
        /// </summary>
        private void InitializeStrings()
        {
            lCity.Text = Multilanguage.Language.lCity;
            lRoad.Text = Multilanguage.Language.lRoad;
            lName.Text = Multilanguage.Language.lName;
            lPhone.Text = Multilanguage.Language.lPhone + ":";
            lNation.Text = Multilanguage.Language.lNation;
            lNumber.Text = Multilanguage.Language.lNumber;
            lSurname.Text = Multilanguage.Language.lSurname;
            lPostalCode.Text = Multilanguage.Language.lPostalCode;
            lInfoIntestazione.Text = Multilanguage.Language.lInfoIntestazione;
        }

        /// <summary>
        /// Ritorna il nome inserito
        /// </summary>
        /// <returns>Stringa rappresentante il nome</returns>
        public string getName()
        {
            // The first name is returned as typed; every other getter upper-cases its value.
            return tbName.Text;
        }

        /// <summary>
        /// Ritorna il cognome
        /// </summary>
        /// <returns>Stringa rappresentante il cognome</returns>
        public string getSurname()
        {
            // ToUpper uses the current culture, so the same input can give different results on
            // machines with different regional settings.
            return tbSurname.Text.ToUpper();
        }

        /// <summary>
        /// Ritorna l'email inserita
        /// </summary>
        /// <returns>Stringa rappresentante l'email</returns>
        public string getEmail()
        {
            return tbEmail.Text.ToUpper();
        }

        /// <summary>
        /// Ritorna la città
        /// </summary>
        /// <returns>Stringa rappresentante la città</returns>
        public string getCity()
        {
            return tbCity.Text.ToUpper();
        }

        /// <summary>
        /// Ritorna il numero di telefono
        /// </summary>
        /// <returns>Stringa rappresentante il numero di telefono</returns>
        public string getPhone()
        {
            return tbPhone.Text.ToUpper();
        }

        /// <summary>
        /// Ritorna il nome della nazione
        /// </summary>
        /// <returns>Stringa rappresentante la nazione</returns>
        public string getNation()
        {
            return tbNation.Text.ToUpper();
        }

        /// <summary>
        /// Ritorna la via di residenza
        /// </summary>
        /// <returns>Stringa rappresentante la via di residenza</returns>
        public string getRoad()
        {
            return tbRoad.Text.ToUpper();
        }

        /// <summary>
        /// Ritorna il numero civico
        /// </summary>
        /// <returns>Stringa rappresentante il numero civico</returns>
        public string getNumber()
        {
            return tbNumber.Text.ToUpper();
        }

        /// <summary>
        /// Ritorna il codice postale
        /// </summary>
        /// <returns>Stringa rappresentante il codice postale</returns>
        public string getPostalCode()
        {
            return tbPostalCode.Text.ToUpper();
        }

        /// <summary>
        /// Evento lanciato quando viene cambiato il testo in uno dei campi di testo
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="e">Riferimenti all'evento</param>
        private void textbox_TextChanged(object sender, EventArgs e)
        {
            // Every text box's TextChanged is wired to this handler, so any edit re-checks all
            // nine fields. Clearing one valid field disables the next button again. A new field
            // must be added both to this condition and to the handler wiring. Until the first
            // edit, this page never sets the button state.
            Program.EnableNextButton(tbName.IsValid
            && tbSurname.IsValid
            && tbEmail.IsValid
            && tbCity.IsValid
            && tbNation.IsValid
            && tbNumber.IsValid
            && tbPhone.IsValid
            && tbPostalCode.IsValid
            && tbRoad.IsValid
            );
        }
    }
}
