namespace Prirerix.Common.Enumerations.Resources.AddTicketResultEnumDescriptions {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // mediante uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AddTicketResultEnumDescriptions {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AddTicketResultEnumDescriptions() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Prirerix.Common.Enumerations.Resources.AddTicketResultEnumDescriptions.AddTicketRes" +
                            "ultEnumDescriptions", typeof(AddTicketResultEnumDescriptions).Assembly);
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
        
        internal static string AvailableWithOtherTicketType {
            get {
                return ResourceManager.GetString("AvailableWithOtherTicketType", resourceCulture);
            }
        }
        
        internal static string AvailableWithOtherTicketTypeMaxReached {
            get {
                return ResourceManager.GetString("AvailableWithOtherTicketTypeMaxReached", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Cerca una stringa localizzata simile a Non sono disponibili ticket per questo evento.
        /// </summary>
        internal static string NoTicketTypeForThisEvent {
            get {
                return ResourceManager.GetString("NoTicketTypeForThisEvent", resourceCulture);
            }
        }
        
        internal static string NoTicketTypesForThisEvent {
            get {
                return ResourceManager.GetString("NoTicketTypesForThisEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a  Ticket promozionali non consentiti in questo ordine.
        /// </summary>
        internal static string PromotionalTicketsIncongruence {
            get {
                return ResourceManager.GetString("PromotionalTicketsIncongruence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Promozione non applicabile.
        /// </summary>
        internal static string PromotionNotApplicable {
            get {
                return ResourceManager.GetString("PromotionNotApplicable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ticket promozionale già presente.
        /// </summary>
        internal static string PromotionTicketAlreadyPresent {
            get {
                return ResourceManager.GetString("PromotionTicketAlreadyPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Quantità massima raggiunta per l&apos;evento selezionato.
        /// </summary>
        internal static string ReachedMaxTicketsOnEvent {
            get {
                return ResourceManager.GetString("ReachedMaxTicketsOnEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Quantità massima raggiunta per il tipo di ticket selezionato.
        /// </summary>
        internal static string ReachedMaxTicketsOnTicketType {
            get {
                return ResourceManager.GetString("ReachedMaxTicketsOnTicketType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Quantità massima raggiunta per la sessione scelta.
        /// </summary>
        internal static string ReachedMaxTicketsOnTimeSlot {
            get {
                return ResourceManager.GetString("ReachedMaxTicketsOnTimeSlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Quantità massima raggiunta sul numero di ticket per ordine.
        /// </summary>
        internal static string ReachedMaxTicketsProOrder {
            get {
                return ResourceManager.GetString("ReachedMaxTicketsProOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Quantità massima raggiunta sul numero di ticket per ordine per il livello del ticket stesso.
        /// </summary>
        internal static string ReachedMaxTicketsProOrderOnTicketLevel {
            get {
                return ResourceManager.GetString("ReachedMaxTicketsProOrderOnTicketLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Quantità massima raggiunta per le promozioni selezionate.
        /// </summary>
        internal static string ReachedMaxTicketsProPromotion {
            get {
                return ResourceManager.GetString("ReachedMaxTicketsProPromotion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Richiesta processata con successo.
        /// </summary>
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Richiesta di nuovi ticket non disponibile per terminato.
        /// </summary>
        internal static string TicketsEnded {
            get {
                return ResourceManager.GetString("TicketsEnded", resourceCulture);
            }
        }
    }
}
