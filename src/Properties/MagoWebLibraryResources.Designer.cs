namespace MagoWebLibrary.Properties {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX, quindi rieseguire ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MagoWebLibraryResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MagoWebLibraryResources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MagoWebLibrary.Properties.MagoWebLibraryResources", typeof(MagoWebLibraryResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiungi Mago Web esistente.
        /// </summary>
        internal static string AddExistingMagoWeb {
            get {
                return ResourceManager.GetString("AddExistingMagoWeb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Annulla.
        /// </summary>
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Controlla porte.
        /// </summary>
        internal static string CheckPorts {
            get {
                return ResourceManager.GetString("CheckPorts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scegli il percorso principale per il prodotto Mago Web.
        /// </summary>
        internal static string ChooseTheDesiredMainPathForYourInstallation {
            get {
                return ResourceManager.GetString("ChooseTheDesiredMainPathForYourInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chiudi.
        /// </summary>
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stiamo completando la configurazione del database di sottoscrizione..
        /// </summary>
        internal static string CompletingConfigurationOfTheSubscriptionDatabase {
            get {
                return ResourceManager.GetString("CompletingConfigurationOfTheSubscriptionDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Configura.
        /// </summary>
        internal static string Configure {
            get {
                return ResourceManager.GetString("Configure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Configura database.
        /// </summary>
        internal static string ConfigureDatabase {
            get {
                return ResourceManager.GetString("ConfigureDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Configura database per sottoscrizione.
        /// </summary>
        internal static string ConfigureDatabaseForSubscription {
            get {
                return ResourceManager.GetString("ConfigureDatabaseForSubscription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Configurazione database subscription in corso....
        /// </summary>
        internal static string ConfiguringSubscriptionDatabase {
            get {
                return ResourceManager.GetString("ConfiguringSubscriptionDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Configurazione databse subscription fallita.
        /// </summary>
        internal static string ConfiguringSubscriptionDatabaseFailed {
            get {
                return ResourceManager.GetString("ConfiguringSubscriptionDatabaseFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Crea database per sottoscrizione.
        /// </summary>
        internal static string CreateDatabaseForSubscription {
            get {
                return ResourceManager.GetString("CreateDatabaseForSubscription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a DBOwner non può essere \&quot;SA\&quot; o un utente amministratore.
        /// </summary>
        internal static string DbownerCannotBeSaOrAnyAdminUser {
            get {
                return ResourceManager.GetString("DbownerCannotBeSaOrAnyAdminUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Username DBOwner.
        /// </summary>
        internal static string DbownerName {
            get {
                return ResourceManager.GetString("DbownerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Password DBOwner.
        /// </summary>
        internal static string DbownerPassword {
            get {
                return ResourceManager.GetString("DbownerPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi fermare il servizio e le sue dipendenze?.
        /// </summary>
        internal static string DoYouWantToStopServiceWithDependencies {
            get {
                return ResourceManager.GetString("DoYouWantToStopServiceWithDependencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Elaborazione in corso. Operazione di scompattamento dei contenuti....
        /// </summary>
        internal static string ElaborationInProgessUnpackingContent {
            get {
                return ResourceManager.GetString("ElaborationInProgessUnpackingContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore.
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Subscription - Eccezione avviando MicroDatabaseManagement.
        /// </summary>
        internal static string ExceptionDurungMicroDatabaseManagementStart {
            get {
                return ResourceManager.GetString("ExceptionDurungMicroDatabaseManagementStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Subscription - Eccezione fermando MicroDatabaseManagement.
        /// </summary>
        internal static string ExceptionDurungMicroDatabaseManagementStop {
            get {
                return ResourceManager.GetString("ExceptionDurungMicroDatabaseManagementStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Parametri generici.
        /// </summary>
        internal static string GenericParameters {
            get {
                return ResourceManager.GetString("GenericParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assicurati di avere tutte le autorizzazioni per installare il prodotto Mago Web.
        ///Potrebbe non essere possibile scrivere nella cartella di destinazione&quot;?.
        /// </summary>
        internal static string InsertAdministrationCredentialsToConnectToServer {
            get {
                return ResourceManager.GetString("InsertAdministrationCredentialsToConnectToServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Insert name and password for dbowner..
        /// </summary>
        internal static string InsertNameAndPasswordForDbowner {
            get {
                return ResourceManager.GetString("InsertNameAndPasswordForDbowner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ci sono stati problemi nel tentativo di creare il database di sottoscrizione.
        ///Contattare il supporto effettuando la raccolta dei log prima di riprovare.
        ///
        ///Errore:.
        /// </summary>
        internal static string InsertsubscriptiondatabaseFailed {
            get {
                return ResourceManager.GetString("InsertsubscriptiondatabaseFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Installazione.
        /// </summary>
        internal static string Installation {
            get {
                return ResourceManager.GetString("Installation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Installa Mago Web.
        /// </summary>
        internal static string InstallMagoWeb {
            get {
                return ResourceManager.GetString("InstallMagoWeb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Percorso non valido.
        /// </summary>
        internal static string InvalidPath {
            get {
                return ResourceManager.GetString("InvalidPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        internal static System.Drawing.Bitmap loading {
            get {
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Parametri Postgres Locale.
        /// </summary>
        internal static string LocalPostgresParameters {
            get {
                return ResourceManager.GetString("LocalPostgresParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Login.
        /// </summary>
        internal static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mago Web - Stato servizi.
        /// </summary>
        internal static string MagoWebServicesStatus {
            get {
                return ResourceManager.GetString("MagoWebServicesStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assicurati di avere i privilegi necessari.
        ///Prova a chiudere i programmi abilitati MAGO o altri programmi &quot;critici&quot;,
        ///Se il problema persiste contattare il supporto.
        /// </summary>
        internal static string MakeSureAdministrator {
            get {
                return ResourceManager.GetString("MakeSureAdministrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Servizio Micro DB avviato correttamente.
        /// </summary>
        internal static string MicroDatabaseManagementServiceStartedSuccessfully {
            get {
                return ResourceManager.GetString("MicroDatabaseManagementServiceStartedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Servizio Micro DB fermato correttamente.
        /// </summary>
        internal static string MicroDatabaseManagementServiceStoppedSuccessfully {
            get {
                return ResourceManager.GetString("MicroDatabaseManagementServiceStoppedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserisci l&apos;indirizzo e l&apos;utenza del Database Server su cui hai installato PostgreSQL per installare il prodotto Mago Web.
        /// </summary>
        internal static string MissingDatabaseServerOrLogin {
            get {
                return ResourceManager.GetString("MissingDatabaseServerOrLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserisci le informazioni relative a DbOwner per continuare..
        /// </summary>
        internal static string MissingDbownerInformation {
            get {
                return ResourceManager.GetString("MissingDbownerInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mando informazioni obbligatorie mancanti, non posso procedere.
        /// </summary>
        internal static string MissingMandatoryInformation {
            get {
                return ResourceManager.GetString("MissingMandatoryInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Parametri di rete.
        /// </summary>
        internal static string NetworkParameters {
            get {
                return ResourceManager.GetString("NetworkParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Alcuni parametri contengono valori non validi, contrassegnati di rosso. Impossibile continuare.
        /// </summary>
        internal static string OneOrMoreParametersWithInvalidValues {
            get {
                return ResourceManager.GetString("OneOrMoreParametersWithInvalidValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Parametri.
        /// </summary>
        internal static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Password.
        /// </summary>
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona il file compresso Mago Web, da utilizzare per continuare l&apos;installazione 
        ///&quot;Se non distribuito in precedenza, il file di installazione può essere scaricato dal sito&quot;.
        /// </summary>
        internal static string PathZip {
            get {
                return ResourceManager.GetString("PathZip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il valore inserito per la porta &quot;{0}&quot; è già in uso dal servizio &quot;{1}&quot;. Scegli un&apos;altra porta.
        /// </summary>
        internal static string PortForParamIsInUseChooseOther {
            get {
                return ResourceManager.GetString("PortForParamIsInUseChooseOther", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Porte.
        /// </summary>
        internal static string PortSettings {
            get {
                return ResourceManager.GetString("PortSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Provider.
        /// </summary>
        internal static string Provider {
            get {
                return ResourceManager.GetString("Provider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Proxy.
        /// </summary>
        internal static string ProxySettings {
            get {
                return ResourceManager.GetString("ProxySettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a RabbitMq - Parametri.
        /// </summary>
        internal static string RabbitParameters {
            get {
                return ResourceManager.GetString("RabbitParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Riavvia servizi.
        /// </summary>
        internal static string RestartAllServices {
            get {
                return ResourceManager.GetString("RestartAllServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Riavvia servizio.
        /// </summary>
        internal static string RestartService {
            get {
                return ResourceManager.GetString("RestartService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Percorso cartella selezionata.
        /// </summary>
        internal static string SelectedFolderPath {
            get {
                return ResourceManager.GetString("SelectedFolderPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona cartella.
        /// </summary>
        internal static string SelectFolder {
            get {
                return ResourceManager.GetString("SelectFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona il percorso che contiene il file &quot;desktopregistry.exe&quot; dell&apos;installazione Mago Web desiderata.
        /// </summary>
        internal static string SelectThePathOfTheAlreadyExistingFileOfTheDesiredMagowebInstallation {
            get {
                return ResourceManager.GetString("SelectThePathOfTheAlreadyExistingFileOfTheDesiredMagowebInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona il percorso del file *.zst.
        /// </summary>
        internal static string SelectThePathOfTheZstdFile {
            get {
                return ResourceManager.GetString("SelectThePathOfTheZstdFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona il percorso del file compresso (*.zst) della versione desiderata.
        /// </summary>
        internal static string SelectThePathOfTheZstdFileOfTheDesiredMagowebVersion {
            get {
                return ResourceManager.GetString("SelectThePathOfTheZstdFileOfTheDesiredMagowebVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona compresso.
        /// </summary>
        internal static string SelectZip {
            get {
                return ResourceManager.GetString("SelectZip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Database.
        /// </summary>
        internal static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Parametri SMTP.
        /// </summary>
        internal static string SmtpParameters {
            get {
                return ResourceManager.GetString("SmtpParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Avvia.
        /// </summary>
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Subscription - In avvio il servizio MicroDatabaseManagement.
        /// </summary>
        internal static string StartingMicroDatabaseManagementService {
            get {
                return ResourceManager.GetString("StartingMicroDatabaseManagementService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Avvia servizio.
        /// </summary>
        internal static string StartService {
            get {
                return ResourceManager.GetString("StartService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Avvia servizi.
        /// </summary>
        internal static string StartServices {
            get {
                return ResourceManager.GetString("StartServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        internal static System.Drawing.Bitmap status_green {
            get {
                object obj = ResourceManager.GetObject("status_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        internal static System.Drawing.Bitmap status_orange {
            get {
                object obj = ResourceManager.GetObject("status_orange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        internal static System.Drawing.Bitmap status_red {
            get {
                object obj = ResourceManager.GetObject("status_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stato servizi.
        /// </summary>
        internal static string StatusForAllServices {
            get {
                return ResourceManager.GetString("StatusForAllServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Subscription - In stop il servizio MicroDatabaseManagement.
        /// </summary>
        internal static string StoppingMicroDatabaseManagementService {
            get {
                return ResourceManager.GetString("StoppingMicroDatabaseManagementService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ferma servizio.
        /// </summary>
        internal static string StopService {
            get {
                return ResourceManager.GetString("StopService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ferma servizi.
        /// </summary>
        internal static string StopServices {
            get {
                return ResourceManager.GetString("StopServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ferma e riavvia i servizi.
        /// </summary>
        internal static string StopStartAllServices {
            get {
                return ResourceManager.GetString("StopStartAllServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Database di sottoscrizione creato con successo.
        ///Ora puoi passare al successivo e ultimo step. Ma ricorda che se dovessi creare un nuovo database in sostituzione, dovrai modificare nuovamente queste impostazioni..
        /// </summary>
        internal static string SubscriptionDatabaseSuccessfullyCreated {
            get {
                return ResourceManager.GetString("SubscriptionDatabaseSuccessfullyCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Compila le informazioni richieste per l&apos;abilitazione del tuo prodotto
        ///e per il funzionamento dei servizi Mago Web.
        ///
        ///xDocSign, Signup, xDocSign Eltera, TAS Integra, invii elettronici email etc utilizzano le seguenti informazioni relative a rabbitmq, smtp e proxy.
        ///
        ///L&apos;abilitazione degli Invii Pec, avviene tramite il pannello di amministrazione Mago Web..
        /// </summary>
        internal static string SubscriptionDescription {
            get {
                return ResourceManager.GetString("SubscriptionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a correttamente.
        /// </summary>
        internal static string successfully {
            get {
                return ResourceManager.GetString("successfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        internal static System.Drawing.Bitmap Sync {
            get {
                object obj = ResourceManager.GetObject("Sync", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Testa Connessione.
        /// </summary>
        internal static string TestConnection {
            get {
                return ResourceManager.GetString("TestConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il percorso d&apos;installazione è stato già rilevato, desideri eseguire comunque l&apos;installazione del prodotto Mago Web?.
        /// </summary>
        internal static string TheInstallationPathAlreadyExists {
            get {
                return ResourceManager.GetString("TheInstallationPathAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il percorso selezionato non esiste.
        /// </summary>
        internal static string TheSelectedFolderDoesNotExist {
            get {
                return ResourceManager.GetString("TheSelectedFolderDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il percorso di installazione del prodotto Mago Web non sembra essere valido, controlla il percorso che hai selezionato e che contiene il file &quot;web.exe&quot;.
        /// </summary>
        internal static string TheSelectedFolderIsNotAValidMagowebFolder {
            get {
                return ResourceManager.GetString("TheSelectedFolderIsNotAValidMagowebFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Disinstalla.
        /// </summary>
        internal static string Uninstall {
            get {
                return ResourceManager.GetString("Uninstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Disinstalla Mago Web.
        /// </summary>
        internal static string UninstallMagoWeb {
            get {
                return ResourceManager.GetString("UninstallMagoWeb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a La disinstallazione di Mago Web richiederà il riavvio di alcuni componenti, desideri procedere?.
        /// </summary>
        internal static string UninstallMagoWebDescription {
            get {
                return ResourceManager.GetString("UninstallMagoWebDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scompattamento completato.
        /// </summary>
        internal static string UnpackingCompleted {
            get {
                return ResourceManager.GetString("UnpackingCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiorna Mago Web.
        /// </summary>
        internal static string UpdateMagoWeb {
            get {
                return ResourceManager.GetString("UpdateMagoWeb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Carica configurazione esistente.
        /// </summary>
        internal static string UseExistingConfiguration {
            get {
                return ResourceManager.GetString("UseExistingConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Utilizza proxy.
        /// </summary>
        internal static string UseProxy {
            get {
                return ResourceManager.GetString("UseProxy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attenzione.
        /// </summary>
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a con errori.
        /// </summary>
        internal static string withErrors {
            get {
                return ResourceManager.GetString("withErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non puoi installare direttamente nelle root&apos;s path. Crea e seleziona una cartella per l&apos;installazione.
        /// </summary>
        internal static string YouCannotInstallOnRootPath {
            get {
                return ResourceManager.GetString("YouCannotInstallOnRootPath", resourceCulture);
            }
        }
    }
}
