/*
 * Exposes the application's localizable texts as static string properties, each forwarding its own
 * key to one shared ResourceManager and returning whatever that manager resolves. The manager is
 * built on the first read of any property, from resources embedded in the assembly that defines
 * LocResources, and is reused for every later lookup. A single static culture field, settable
 * through Culture, is passed to every lookup. While that field is null, each call resolves against
 * the calling thread's current UI culture. No text is stored in the class itself, so every value
 * comes from the compiled resource entries.
 */
namespace ObvoTix.Core.Localization {
    using System;
    using System.Reflection;

    /// <summary>
    /// DebuggerNonUserCode makes the debugger step over these members by default, and GeneratedCode
    /// names the StronglyTypedResourceBuilder tool. If the class is rebuilt from the resource file
    /// with that tool, hand edits made here are replaced. A new text therefore needs an entry in
    /// the resource file as well as a property.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LocResources {
        
        /// <summary>
        /// Lazily created manager shared by every property. It is assigned only inside the
        /// ResourceManager getter and is never cleared, so once set, all lookups for the life of
        /// the process go through this one instance and its per-culture cache of loaded resource
        /// sets.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture handed to every GetString call in the class. It starts null, and ResourceManager
        /// then uses CultureInfo.CurrentUICulture of the calling thread on each lookup. Because the
        /// field is static, a value stored through Culture applies to every thread at once, not
        /// just the one that set it.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Internal and empty, because every member is static and reading a text never needs an
        /// instance. Code outside this assembly cannot construct the class.
        /// </summary>
        internal LocResources() {
        }

        /// <summary>
        /// The Advanced browsing state hides the member from completion lists in editors that
        /// filter advanced members. It stays public and callable.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // object.Equals(null, resourceMan) is true only while the field is still null, so
                // the manager is built on the first access and skipped afterwards. If two threads
                // arrive before the field is set, each can build a manager and the later
                // assignment is kept. Both managers read the same embedded data, so the strings
                // returned are the same either way.
                if (object.Equals(null, resourceMan)) {
                    // The base name must equal the manifest name of the embedded .resources data,
                    // which is the namespace followed by the file name without its extension. If
                    // the two stop matching, GetString throws MissingManifestResourceException
                    // instead of returning text. GetTypeInfo().Assembly, from System.Reflection,
                    // finds the assembly that defines LocResources, and culture-specific satellite
                    // assemblies are located relative to it.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ObvoTix.Core.Localization.LocResources", typeof(LocResources).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                // After the first call, this getter does only the null check and returns the
                // cached instance.
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the lookup culture for every property at once. For example, after Culture is
        /// set to fr-FR, a read first tries fr-FR resources, then fr, then the neutral ones, taking
        /// the first set that holds the key. Setting it back to null restores per-thread resolution
        /// through CurrentUICulture. The setter stores the reference without checks, and the next
        /// property read uses it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Every property below follows the same pattern: the getter passes a literal key plus
        /// resourceCulture to GetString and returns the result without caching it. Only the literal
        /// is looked up, so the property name and the key can differ without effect. GetString
        /// returns null when a present resource set has no entry for that literal.
        /// </summary>
        public static string APP_DESCRIPTION {
            get {
                // resourceCulture is read at the moment of each call, not captured when the class
                // loads. A change made through Culture between two reads of this property
                // therefore gives two different results.
                return ResourceManager.GetString("APP_DESCRIPTION", resourceCulture);
            }
        }

        /// <summary>
        /// Each read repeats the lookup. ResourceManager keeps the loaded set for each culture, so
        /// repeated reads cost a dictionary lookup rather than a reload. If an entry exists but
        /// holds a non-string value, GetString throws InvalidOperationException instead of
        /// returning it.
        /// </summary>
        public static string APP_TITLE {
            get {
                return ResourceManager.GetString("APP_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// BTN_CANCEL and BTN_OK are separate entries from LBL_BTN_OK, LBL_OK and LBL_BTN_CLOSE
        /// further down. Translating one leaves the others as they were, so screens that use
        /// different members can show different wording.
        /// </summary>
        public static string BTN_CANCEL {
            get {
                return ResourceManager.GetString("BTN_CANCEL", resourceCulture);
            }
        }

        public static string BTN_OK {
            get {
                return ResourceManager.GetString("BTN_OK", resourceCulture);
            }
        }

        /// <summary>
        /// The ERR_ keys begin here. ResourceManager compares names case-sensitively by default, so
        /// each literal must match its resource entry exactly. This one is spelled USER, while the
        /// LBL_ACCEPT_USR_COND_ keys use USR.
        /// </summary>
        public static string ERR_ACCEPT_USER_COND {
            get {
                return ResourceManager.GetString("ERR_ACCEPT_USER_COND", resourceCulture);
            }
        }

        public static string ERR_SAVE_DATA {
            get {
                return ResourceManager.GetString("ERR_SAVE_DATA", resourceCulture);
            }
        }

        /// <summary>
        /// ERR_CONNECTION and ERR_BAD_LOGIN are looked up like every other key. The getters carry
        /// no error codes or exception data, only the translated text.
        /// </summary>
        public static string ERR_CONNECTION {
            get {
                return ResourceManager.GetString("ERR_CONNECTION", resourceCulture);
            }
        }

        public static string ERR_BAD_LOGIN {
            get {
                return ResourceManager.GetString("ERR_BAD_LOGIN", resourceCulture);
            }
        }

        /// <summary>
        /// ERR_EMAIL_FORMAT and ERR_PHONE_FORMAT are message texts only. No pattern or check lives
        /// in this class, so the wording and any validation that shows it are kept in step only by
        /// hand.
        /// </summary>
        public static string ERR_EMAIL_FORMAT {
            get {
                return ResourceManager.GetString("ERR_EMAIL_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        /// ERR_NO_RESIDENTS is a plain string like the rest. Nothing in this class counts anything
        /// or chooses singular or plural forms.
        /// </summary>
        public static string ERR_NO_RESIDENTS {
            get {
                return ResourceManager.GetString("ERR_NO_RESIDENTS", resourceCulture);
            }
        }

        public static string ERR_PHONE_FORMAT {
            get {
                return ResourceManager.GetString("ERR_PHONE_FORMAT", resourceCulture);
            }
        }

        /// <summary>
        /// The password and PIN errors come as two parallel triples, FORMAT, MATCH and MINLENGTH,
        /// each with its own key. No length or format number appears in this class, so if a
        /// translated message quotes a minimum, nothing here ties that number to a check.
        /// </summary>
        public static string ERR_PWD_FORMAT {
            get {
                return ResourceManager.GetString("ERR_PWD_FORMAT", resourceCulture);
            }
        }

        public static string ERR_PWD_MATCH {
            get {
                return ResourceManager.GetString("ERR_PWD_MATCH", resourceCulture);
            }
        }

        public static string ERR_PWD_MINLENGTH {
            get {
                return ResourceManager.GetString("ERR_PWD_MINLENGTH", resourceCulture);
            }
        }

        public static string ERR_PIN_FORMAT {
            get {
                return ResourceManager.GetString("ERR_PIN_FORMAT", resourceCulture);
            }
        }

        public static string ERR_PIN_MATCH {
            get {
                return ResourceManager.GetString("ERR_PIN_MATCH", resourceCulture);
            }
        }

        public static string ERR_PIN_MINLENGTH {
            get {
                return ResourceManager.GetString("ERR_PIN_MINLENGTH", resourceCulture);
            }
        }

        /// <summary>
        /// ERR_REG_USER_NOT_FOUND is a separate entry from ERR_BAD_LOGIN. Changing the wording of
        /// one does not change the other.
        /// </summary>
        public static string ERR_REG_USER_NOT_FOUND {
            get {
                return ResourceManager.GetString("ERR_REG_USER_NOT_FOUND", resourceCulture);
            }
        }

        /// <summary>
        /// ERR_REQUIRED_FIELDS is one fixed text. GetString does no formatting, so a field name can
        /// appear in the result only if the caller adds it afterwards.
        /// </summary>
        public static string ERR_REQUIRED_FIELDS {
            get {
                return ResourceManager.GetString("ERR_REQUIRED_FIELDS", resourceCulture);
            }
        }

        /// <summary>
        /// This key sits after ERR_REQUIRED_FIELDS rather than in alphabetical order among the
        /// other ERR_ entries. Member order in the class has no effect on lookup, which goes only
        /// by the literal.
        /// </summary>
        public static string ERR_EXIT_DATES {
            get {
                return ResourceManager.GetString("ERR_EXIT_DATES", resourceCulture);
            }
        }

        /// <summary>
        /// The HINT_ keys are resolved the same way. GetString returns the entry unchanged, without
        /// trimming, so any spaces or line breaks stored in the resource reach the caller as they
        /// are.
        /// </summary>
        public static string HINT_SEARCH_CENTER {
            get {
                return ResourceManager.GetString("HINT_SEARCH_CENTER", resourceCulture);
            }
        }

        public static string HINT_NAME_FILTER {
            get {
                return ResourceManager.GetString("HINT_NAME_FILTER", resourceCulture);
            }
        }

        /// <summary>
        /// These are four numbered keys, _1 to _4, with one property each. There is no indexer or
        /// helper that loops over the numbers, so showing them in order means reading each property
        /// in turn. A fifth key would need both a resource entry and a new property.
        /// </summary>
        public static string LBL_ACCEPT_USR_COND_1 {
            get {
                return ResourceManager.GetString("LBL_ACCEPT_USR_COND_1", resourceCulture);
            }
        }

        public static string LBL_ACCEPT_USR_COND_2 {
            get {
                return ResourceManager.GetString("LBL_ACCEPT_USR_COND_2", resourceCulture);
            }
        }

        public static string LBL_ACCEPT_USR_COND_3 {
            get {
                return ResourceManager.GetString("LBL_ACCEPT_USR_COND_3", resourceCulture);
            }
        }

        public static string LBL_ACCEPT_USR_COND_4 {
            get {
                return ResourceManager.GetString("LBL_ACCEPT_USR_COND_4", resourceCulture);
            }
        }
        
        /// <summary>
        /// LBL_ACTIVE_NOTIFICATIONS is one label. The two LBL_NOTIF_NEW_ keys further down are
        /// independent entries.
        /// </summary>
        public static string LBL_ACTIVE_NOTIFICATIONS {
            get {
                return ResourceManager.GetString("LBL_ACTIVE_NOTIFICATIONS", resourceCulture);
            }
        }

        /// <summary>
        /// The ASR triple, DESCRIPTION, REASON and TYPE, sits here, and TTL_CREATE_ASR is further
        /// on. All four are independent entries, and a culture that lacks any one of them falls
        /// back for that key alone.
        /// </summary>
        public static string LBL_ASR_DESCRIPTION {
            get {
                return ResourceManager.GetString("LBL_ASR_DESCRIPTION", resourceCulture);
            }
        }

        public static string LBL_ASR_REASON {
            get {
                return ResourceManager.GetString("LBL_ASR_REASON", resourceCulture);
            }
        }

        public static string LBL_ASR_TYPE {
            get {
                return ResourceManager.GetString("LBL_ASR_TYPE", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_BACK is a single label. Each property resolves separately, so a screen that shows
        /// several labels makes one lookup per label.
        /// </summary>
        public static string LBL_BACK {
            get {
                return ResourceManager.GetString("LBL_BACK", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_BARTHEL, LGD_LBL_BARTHEL and LGD_TTL_BARTHEL are three distinct keys with three
        /// distinct entries. They can be translated differently, and editing one does not change
        /// the others.
        /// </summary>
        public static string LBL_BARTHEL {
            get {
                return ResourceManager.GetString("LBL_BARTHEL", resourceCulture);
            }
        }

        /// <summary>
        /// The singular LBL_BELONGING here and the plural TTL_BELONGINGS further down are separate
        /// keys, so the spelling of each literal has to match its own resource entry.
        /// </summary>
        public static string LBL_BELONGING {
            get {
                return ResourceManager.GetString("LBL_BELONGING", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_BTN_CLOSE and LBL_BTN_OK carry a BTN_ fragment inside an LBL_ name. The fragment is
        /// simply part of the literal and is unrelated to BTN_OK or BTN_CANCEL.
        /// </summary>
        public static string LBL_BTN_CLOSE {
            get {
                return ResourceManager.GetString("LBL_BTN_CLOSE", resourceCulture);
            }
        }

        public static string LBL_BTN_OK {
            get {
                return ResourceManager.GetString("LBL_BTN_OK", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_BTN_SEND_QUERY and LBL_SEND, further down, are different entries. One can change
        /// without the other.
        /// </summary>
        public static string LBL_BTN_SEND_QUERY {
            get {
                return ResourceManager.GetString("LBL_BTN_SEND_QUERY", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_CENTER, LBL_CENTER_INFO, TTL_CENTER_INFO, TTL_CENTER_INFORMATION and TTL_CENTER_DATA
        /// are five separate entries. Similar names do not share text, so each translation is
        /// edited on its own.
        /// </summary>
        public static string LBL_CENTER {
            get {
                return ResourceManager.GetString("LBL_CENTER", resourceCulture);
            }
        }

        public static string LBL_CENTER_INFO {
            get {
                return ResourceManager.GetString("LBL_CENTER_INFO", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_SERVICE_INFO sits right after LBL_CENTER_INFO, not where alphabetical order would
        /// place it. Its position is irrelevant to the lookup.
        /// </summary>
        public static string LBL_SERVICE_INFO {
            get {
                return ResourceManager.GetString("LBL_SERVICE_INFO", resourceCulture);
            }
        }

        /// <summary>
        /// The address labels are spread across the class in alphabetical order: LBL_CITY,
        /// LBL_COUNTRY, LBL_POSTCODE, LBL_PROVINCE and LBL_STREET. Each is an independent key.
        /// </summary>
        public static string LBL_CITY {
            get {
                return ResourceManager.GetString("LBL_CITY", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_CHOOSE_RESIDENT and TTL_SELECT_RESIDENT use different verbs and are different keys,
        /// so they may be worded differently in each culture.
        /// </summary>
        public static string LBL_CHOOSE_RESIDENT {
            get {
                return ResourceManager.GetString("LBL_CHOOSE_RESIDENT", resourceCulture);
            }
        }

        public static string LBL_COMMENTS {
            get {
                return ResourceManager.GetString("LBL_COMMENTS", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_CONFIRM_PWD and LBL_CONFIRM_PINCODE follow the pattern of the PWD and PIN error
        /// triples above. The labels and the messages are separate entries.
        /// </summary>
        public static string LBL_CONFIRM_PWD {
            get {
                return ResourceManager.GetString("LBL_CONFIRM_PWD", resourceCulture);
            }
        }
        
        public static string LBL_CONFIRM_PINCODE {
            get {
                return ResourceManager.GetString("LBL_CONFIRM_PINCODE", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_CONTACT_US here and TTL_CONTACT_US further down are distinct keys with separate
        /// translations.
        /// </summary>
        public static string LBL_CONTACT_US {
            get {
                return ResourceManager.GetString("LBL_CONTACT_US", resourceCulture);
            }
        }

        public static string LBL_COUNTRY {
            get {
                return ResourceManager.GetString("LBL_COUNTRY", resourceCulture);
            }
        }

        public static string LBL_DATE {
            get {
                return ResourceManager.GetString("LBL_DATE", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_DEPENDENCE_DEGREE, TTL_DEPENDENCE_DEGREE and LGD_TTL_DEPENDENCE_DEGREE share the
        /// same stem but are three entries. A culture can supply some of them and fall back to the
        /// neutral text for the rest.
        /// </summary>
        public static string LBL_DEPENDENCE_DEGREE {
            get {
                return ResourceManager.GetString("LBL_DEPENDENCE_DEGREE", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_DISCOUNT, LBL_OFFICIAL_RATE, LBL_PLUS_PRICE and LBL_TOTAL_PRICE are labels only. No
        /// amounts are computed or formatted in this class.
        /// </summary>
        public static string LBL_DISCOUNT {
            get {
                return ResourceManager.GetString("LBL_DISCOUNT", resourceCulture);
            }
        }

        public static string LBL_DURATION {
            get {
                return ResourceManager.GetString("LBL_DURATION", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_ENTER_EMAIL and LBL_ENTER_VALCODE are separate from MSG_ENTER_RECPWD,
        /// MSG_ENTER_REGISTER and MSG_ENTER_USR_PWD. The LBL_ and MSG_ prefixes are just characters
        /// in the literal.
        /// </summary>
        public static string LBL_ENTER_EMAIL {
            get {
                return ResourceManager.GetString("LBL_ENTER_EMAIL", resourceCulture);
            }
        }
        
        public static string LBL_ENTER_VALCODE {
            get {
                return ResourceManager.GetString("LBL_ENTER_VALCODE", resourceCulture);
            }
        }

        public static string LBL_EMAIL {
            get {
                return ResourceManager.GetString("LBL_EMAIL", resourceCulture);
            }
        }

        public static string LBL_EMOTIONAL_STATE {
            get {
                return ResourceManager.GetString("LBL_EMOTIONAL_STATE", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_EMPLOYEE_CENTER and LBL_EMPLOYEE_NAME are independent of TTL_EMPLOYEES and
        /// TTL_EMPLOYEE_DETAIL. No key is built from another.
        /// </summary>
        public static string LBL_EMPLOYEE_CENTER {
            get {
                return ResourceManager.GetString("LBL_EMPLOYEE_CENTER", resourceCulture);
            }
        }

        public static string LBL_EMPLOYEE_NAME {
            get {
                return ResourceManager.GetString("LBL_EMPLOYEE_NAME", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_END_TIME pairs by name with LBL_START_TIME, and LBL_EVENING with LBL_MORNING, but
        /// nothing links them. Each pair is two separate lookups.
        /// </summary>
        public static string LBL_END_TIME {
            get {
                return ResourceManager.GetString("LBL_END_TIME", resourceCulture);
            }
        }

        public static string LBL_EVENING {
            get {
                return ResourceManager.GetString("LBL_EVENING", resourceCulture);
            }
        }

        public static string LBL_EVENT {
            get {
                return ResourceManager.GetString("LBL_EVENT", resourceCulture);
            }
        }

        /// <summary>
        /// There are five LBL_EVENT_TYPE_ keys: LEISURE, OCCUP, OTHER, PHYSIO and PSYCHO. The
        /// related LBL_PART_ and LBL_GOALS_ families use longer suffixes such as OCCUPATIONAL and
        /// PHYSIOTHERAPY, so each literal has to be spelled exactly as it stands.
        /// </summary>
        public static string LBL_EVENT_TYPE_LEISURE {
            get {
                return ResourceManager.GetString("LBL_EVENT_TYPE_LEISURE", resourceCulture);
            }
        }

        public static string LBL_EVENT_TYPE_OCCUP {
            get {
                return ResourceManager.GetString("LBL_EVENT_TYPE_OCCUP", resourceCulture);
            }
        }

        public static string LBL_EVENT_TYPE_OTHER {
            get {
                return ResourceManager.GetString("LBL_EVENT_TYPE_OTHER", resourceCulture);
            }
        }

        public static string LBL_EVENT_TYPE_PHYSIO {
            get {
                return ResourceManager.GetString("LBL_EVENT_TYPE_PHYSIO", resourceCulture);
            }
        }

        public static string LBL_EVENT_TYPE_PSYCHO {
            get {
                return ResourceManager.GetString("LBL_EVENT_TYPE_PSYCHO", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three LBL_EXIT_DATE_ keys, END, REASON and START, appear in alphabetical order
        /// rather than START first. ERR_EXIT_DATES and TTL_CREATE_EXIT_REQUEST are separate entries
        /// elsewhere in the class.
        /// </summary>
        public static string LBL_EXIT_DATE_END {
            get {
                return ResourceManager.GetString("LBL_EXIT_DATE_END", resourceCulture);
            }
        }

        public static string LBL_EXIT_DATE_REASON {
            get {
                return ResourceManager.GetString("LBL_EXIT_DATE_REASON", resourceCulture);
            }
        }

        public static string LBL_EXIT_DATE_START {
            get {
                return ResourceManager.GetString("LBL_EXIT_DATE_START", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are nine LBL_FARMA_ keys, and unlike most of the class they are not alphabetical:
        /// START, END, ROUTE, MEDICINE, COMMENTS, PERIODICITY, FREQUENCY, DOSAGE, TIME. Related
        /// keys further on spell the stem PHARMA, such as MSG_PHARMA_FREQ and TTL_PLANS_PHARMA, and
        /// each spelling must match its own entry.
        /// </summary>
        public static string LBL_FARMA_START {
            get {
                return ResourceManager.GetString("LBL_FARMA_START", resourceCulture);
            }
        }

        public static string LBL_FARMA_END {
            get {
                return ResourceManager.GetString("LBL_FARMA_END", resourceCulture);
            }
        }

        public static string LBL_FARMA_ROUTE {
            get {
                return ResourceManager.GetString("LBL_FARMA_ROUTE", resourceCulture);
            }
        }

        public static string LBL_FARMA_MEDICINE {
            get {
                return ResourceManager.GetString("LBL_FARMA_MEDICINE", resourceCulture);
            }
        }

        public static string LBL_FARMA_COMMENTS {
            get {
                return ResourceManager.GetString("LBL_FARMA_COMMENTS", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_FARMA_PERIODICITY and the plain LBL_PERIODICITY further down are different keys.
        /// Likewise LBL_FARMA_MEDICINE is separate from LBL_MEDICAMENT and LBL_FARMA_COMMENTS from
        /// LBL_COMMENTS.
        /// </summary>
        public static string LBL_FARMA_PERIODICITY {
            get {
                return ResourceManager.GetString("LBL_FARMA_PERIODICITY", resourceCulture);
            }
        }

        public static string LBL_FARMA_FREQUENCY {
            get {
                return ResourceManager.GetString("LBL_FARMA_FREQUENCY", resourceCulture);
            }
        }

        public static string LBL_FARMA_DOSAGE {
            get {
                return ResourceManager.GetString("LBL_FARMA_DOSAGE", resourceCulture);
            }
        }

        public static string LBL_FARMA_TIME {
            get {
                return ResourceManager.GetString("LBL_FARMA_TIME", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_FEEDING and LBL_HELP_FEEDING are separate labels resolved independently.
        /// </summary>
        public static string LBL_FEEDING {
            get {
                return ResourceManager.GetString("LBL_FEEDING", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_FIRSTNAME and LBL_LASTNAME are separate entries. Nothing here joins names or orders
        /// them.
        /// </summary>
        public static string LBL_FIRSTNAME {
            get {
                return ResourceManager.GetString("LBL_FIRSTNAME", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_FORGOT_PWD, TTL_RECOVER_PWD and MSG_ENTER_RECPWD are three entries with different
        /// prefixes. Each resolves without reference to the others.
        /// </summary>
        public static string LBL_FORGOT_PWD {
            get {
                return ResourceManager.GetString("LBL_FORGOT_PWD", resourceCulture);
            }
        }

        /// <summary>
        /// The seven weekday keys come from the resource file rather than from
        /// CultureInfo.DateTimeFormat day names. Their wording follows the resource entries, and a
        /// culture with no entry of its own shows the neutral text.
        /// </summary>
        public static string LBL_FRIDAY {
            get {
                return ResourceManager.GetString("LBL_FRIDAY", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_GDSFAST has no separator between GDS and FAST, unlike the LGD_LBL_GDS_ keys. The
        /// literal is matched exactly as written.
        /// </summary>
        public static string LBL_GDSFAST {
            get {
                return ResourceManager.GetString("LBL_GDSFAST", resourceCulture);
            }
        }

        /// <summary>
        /// There are nine LBL_GOALS_ keys, from CLINICAL to SOCIAL, one property each. TTL_GOALS is
        /// a separate entry further on.
        /// </summary>
        public static string LBL_GOALS_CLINICAL {
            get {
                return ResourceManager.GetString("LBL_GOALS_CLINICAL", resourceCulture);
            }
        }

        public static string LBL_GOALS_INDIVIDUAL {
            get {
                return ResourceManager.GetString("LBL_GOALS_INDIVIDUAL", resourceCulture);
            }
        }

        public static string LBL_GOALS_INFIRMARY {
            get {
                return ResourceManager.GetString("LBL_GOALS_INFIRMARY", resourceCulture);
            }
        }

        public static string LBL_GOALS_LEISURE {
            get {
                return ResourceManager.GetString("LBL_GOALS_LEISURE", resourceCulture);
            }
        }

        public static string LBL_GOALS_OCCUPATIONAL {
            get {
                return ResourceManager.GetString("LBL_GOALS_OCCUPATIONAL", resourceCulture);
            }
        }

        public static string LBL_GOALS_OTHER_PROS {
            get {
                return ResourceManager.GetString("LBL_GOALS_OTHER_PROS", resourceCulture);
            }
        }

        public static string LBL_GOALS_PHYSIOTHERAPY {
            get {
                return ResourceManager.GetString("LBL_GOALS_PHYSIOTHERAPY", resourceCulture);
            }
        }

        public static string LBL_GOALS_PSYCHOLOGY {
            get {
                return ResourceManager.GetString("LBL_GOALS_PSYCHOLOGY", resourceCulture);
            }
        }

        public static string LBL_GOALS_SOCIAL {
            get {
                return ResourceManager.GetString("LBL_GOALS_SOCIAL", resourceCulture);
            }
        }

        public static string LBL_HELP_FEEDING {
            get {
                return ResourceManager.GetString("LBL_HELP_FEEDING", resourceCulture);
            }
        }

        public static string LBL_INTERPERSONAL_RELS {
            get {
                return ResourceManager.GetString("LBL_INTERPERSONAL_RELS", resourceCulture);
            }
        }

        /// <summary>
        /// There are five LBL_INVLINE_ keys: AMOUNT, AMOUNT_IVA, BASE, DESCRIPTION and QUANTITY.
        /// They label values but compute none, and LBL_QUANTITY further down is a separate entry
        /// from LBL_INVLINE_QUANTITY.
        /// </summary>
        public static string LBL_INVLINE_AMOUNT {
            get {
                return ResourceManager.GetString("LBL_INVLINE_AMOUNT", resourceCulture);
            }
        }

        public static string LBL_INVLINE_AMOUNT_IVA {
            get {
                return ResourceManager.GetString("LBL_INVLINE_AMOUNT_IVA", resourceCulture);
            }
        }

        public static string LBL_INVLINE_BASE {
            get {
                return ResourceManager.GetString("LBL_INVLINE_BASE", resourceCulture);
            }
        }

        public static string LBL_INVLINE_DESCRIPTION {
            get {
                return ResourceManager.GetString("LBL_INVLINE_DESCRIPTION", resourceCulture);
            }
        }

        public static string LBL_INVLINE_QUANTITY {
            get {
                return ResourceManager.GetString("LBL_INVLINE_QUANTITY", resourceCulture);
            }
        }

        /// <summary>
        /// There are six LBL_INVOICE_ keys: CENTER, DATE, ISSUED_BY, NUMBER, RECEIVER and TOTAL.
        /// LBL_INVOICE_TOTAL and LBL_TOTAL_PRICE are separate entries.
        /// </summary>
        public static string LBL_INVOICE_CENTER {
            get {
                return ResourceManager.GetString("LBL_INVOICE_CENTER", resourceCulture);
            }
        }

        public static string LBL_INVOICE_DATE {
            get {
                return ResourceManager.GetString("LBL_INVOICE_DATE", resourceCulture);
            }
        }

        public static string LBL_INVOICE_ISSUED_BY {
            get {
                return ResourceManager.GetString("LBL_INVOICE_ISSUED_BY", resourceCulture);
            }
        }

        public static string LBL_INVOICE_NUMBER {
            get {
                return ResourceManager.GetString("LBL_INVOICE_NUMBER", resourceCulture);
            }
        }

        public static string LBL_INVOICE_RECEIVER {
            get {
                return ResourceManager.GetString("LBL_INVOICE_RECEIVER", resourceCulture);
            }
        }

        public static string LBL_INVOICE_TOTAL {
            get {
                return ResourceManager.GetString("LBL_INVOICE_TOTAL", resourceCulture);
            }
        }

        public static string LBL_LASTNAME {
            get {
                return ResourceManager.GetString("LBL_LASTNAME", resourceCulture);
            }
        }

        public static string LBL_LOCATION {
            get {
                return ResourceManager.GetString("LBL_LOCATION", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_LOGIN, LBL_USERNAME, LBL_PASSWORD and BTN_LOGOUT, the last member of the class, are
        /// independent keys. Their placement in the class follows neither one screen nor one flow.
        /// </summary>
        public static string LBL_LOGIN {
            get {
                return ResourceManager.GetString("LBL_LOGIN", resourceCulture);
            }
        }

        /// <summary>
        /// There are four LBL_MEAL_ keys, DATE, TIME, PEOPLE and TYPE, listed in that order rather
        /// than alphabetically. TTL_CREATE_MEAL_REQUEST is separate.
        /// </summary>
        public static string LBL_MEAL_DATE {
            get {
                return ResourceManager.GetString("LBL_MEAL_DATE", resourceCulture);
            }
        }

        public static string LBL_MEAL_TIME {
            get {
                return ResourceManager.GetString("LBL_MEAL_TIME", resourceCulture);
            }
        }

        public static string LBL_MEAL_PEOPLE {
            get {
                return ResourceManager.GetString("LBL_MEAL_PEOPLE", resourceCulture);
            }
        }

        public static string LBL_MEAL_TYPE {
            get {
                return ResourceManager.GetString("LBL_MEAL_TYPE", resourceCulture);
            }
        }

        public static string LBL_MEDICAMENT {
            get {
                return ResourceManager.GetString("LBL_MEDICAMENT", resourceCulture);
            }
        }

        public static string LBL_MEETING_DESCRIPTION {
            get {
                return ResourceManager.GetString("LBL_MEETING_DESCRIPTION", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_MINIMENTAL, LGD_LBL_MINIMENTAL, LGD_LBL_MMENTAL and LGD_TTL_MINIMENTAL are four
        /// separate entries. The shorter MMENTAL spelling is a different literal, not an alias.
        /// </summary>
        public static string LBL_MINIMENTAL {
            get {
                return ResourceManager.GetString("LBL_MINIMENTAL", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_MOBILE, LBL_PHONE and LBL_LANDPHONE are three phone labels with three entries.
        /// ERR_PHONE_FORMAT is a single message shared by whichever callers read it.
        /// </summary>
        public static string LBL_MOBILE {
            get {
                return ResourceManager.GetString("LBL_MOBILE", resourceCulture);
            }
        }

        public static string LBL_MONDAY {
            get {
                return ResourceManager.GetString("LBL_MONDAY", resourceCulture);
            }
        }

        public static string LBL_MORNING {
            get {
                return ResourceManager.GetString("LBL_MORNING", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_NEW_PASSWORD is separate from LBL_PASSWORD and LBL_CONFIRM_PWD. Changing one
        /// translation leaves the other two as they were.
        /// </summary>
        public static string LBL_NEW_PASSWORD {
            get {
                return ResourceManager.GetString("LBL_NEW_PASSWORD", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_NEWS and TTL_NEWS are two keys. Editing one does not alter the other.
        /// </summary>
        public static string LBL_NEWS {
            get {
                return ResourceManager.GetString("LBL_NEWS", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_NOTIF_NEW_INVOICE and LBL_NOTIF_NEW_REPORT return fixed text. This class attaches no
        /// invoice number or report data to them.
        /// </summary>
        public static string LBL_NOTIF_NEW_INVOICE {
            get {
                return ResourceManager.GetString("LBL_NOTIF_NEW_INVOICE", resourceCulture);
            }
        }

        public static string LBL_NOTIF_NEW_REPORT {
            get {
                return ResourceManager.GetString("LBL_NOTIF_NEW_REPORT", resourceCulture);
            }
        }

        public static string LBL_OBSERVATIONS {
            get {
                return ResourceManager.GetString("LBL_OBSERVATIONS", resourceCulture);
            }
        }

        public static string LBL_OCCUPATION_TYPE {
            get {
                return ResourceManager.GetString("LBL_OCCUPATION_TYPE", resourceCulture);
            }
        }

        public static string LBL_OFFICIAL_RATE {
            get {
                return ResourceManager.GetString("LBL_OFFICIAL_RATE", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_OK is a third OK text besides BTN_OK and LBL_BTN_OK, each resolved from its own
        /// entry.
        /// </summary>
        public static string LBL_OK {
            get {
                return ResourceManager.GetString("LBL_OK", resourceCulture);
            }
        }

        /// <summary>
        /// There are six LBL_PART_ keys: CENTER_LIFE, LEISURE, OCCUPATIONAL, OTHER, PHYSIOTHERAPY
        /// and PSYCHOLOGY. TTL_PART_ACTS_THERAPIES is their separate counterpart among the TTL_
        /// keys.
        /// </summary>
        public static string LBL_PART_CENTER_LIFE {
            get {
                return ResourceManager.GetString("LBL_PART_CENTER_LIFE", resourceCulture);
            }
        }

        public static string LBL_PART_LEISURE {
            get {
                return ResourceManager.GetString("LBL_PART_LEISURE", resourceCulture);
            }
        }

        public static string LBL_PART_OCCUPATIONAL {
            get {
                return ResourceManager.GetString("LBL_PART_OCCUPATIONAL", resourceCulture);
            }
        }

        public static string LBL_PART_OTHER {
            get {
                return ResourceManager.GetString("LBL_PART_OTHER", resourceCulture);
            }
        }

        public static string LBL_PART_PHYSIOTHERAPY {
            get {
                return ResourceManager.GetString("LBL_PART_PHYSIOTHERAPY", resourceCulture);
            }
        }

        public static string LBL_PART_PSYCHOLOGY {
            get {
                return ResourceManager.GetString("LBL_PART_PSYCHOLOGY", resourceCulture);
            }
        }

        public static string LBL_PASSWORD {
            get {
                return ResourceManager.GetString("LBL_PASSWORD", resourceCulture);
            }
        }

        public static string LBL_PERIODICITY {
            get {
                return ResourceManager.GetString("LBL_PERIODICITY", resourceCulture);
            }
        }
        
        /// <summary>
        /// LBL_PINCODE and LBL_CONFIRM_PINCODE spell PINCODE in full, while the error keys use PIN.
        /// Both spellings are literal and must match their entries.
        /// </summary>
        public static string LBL_PINCODE {
            get {
                return ResourceManager.GetString("LBL_PINCODE", resourceCulture);
            }
        }

        public static string LBL_LANDPHONE {
            get {
                return ResourceManager.GetString("LBL_LANDPHONE", resourceCulture);
            }
        }

        public static string LBL_PHONE {
            get {
                return ResourceManager.GetString("LBL_PHONE", resourceCulture);
            }
        }

        public static string LBL_PLUS_PRICE {
            get {
                return ResourceManager.GetString("LBL_PLUS_PRICE", resourceCulture);
            }
        }

        public static string LBL_POSTCODE {
            get {
                return ResourceManager.GetString("LBL_POSTCODE", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_PROFESSIONAL_DATA, LBL_PROF_REF, LBL_PROFILE and LBL_FAM_PROFILE differ only in
        /// their literals. Similar prefixes give no grouping at lookup time.
        /// </summary>
        public static string LBL_PROFESSIONAL_DATA {
            get {
                return ResourceManager.GetString("LBL_PROFESSIONAL_DATA", resourceCulture);
            }
        }

        public static string LBL_PROF_REF {
            get {
                return ResourceManager.GetString("LBL_PROF_REF", resourceCulture);
            }
        }

        public static string LBL_PROFILE {
            get {
                return ResourceManager.GetString("LBL_PROFILE", resourceCulture);
            }
        }

        public static string LBL_FAM_PROFILE {
            get {
                return ResourceManager.GetString("LBL_FAM_PROFILE", resourceCulture);
            }
        }

        public static string LBL_PROVINCE {
            get {
                return ResourceManager.GetString("LBL_PROVINCE", resourceCulture);
            }
        }

        public static string LBL_QUANTITY {
            get {
                return ResourceManager.GetString("LBL_QUANTITY", resourceCulture);
            }
        }

        public static string LBL_REGISTER {
            get {
                return ResourceManager.GetString("LBL_REGISTER", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_RELATIVE_DATA, LBL_RESIDENT_DATA and LBL_USER_DATA each have matching TTL_ or LBL_
        /// neighbours elsewhere, but all of them are distinct entries.
        /// </summary>
        public static string LBL_RELATIVE_DATA {
            get {
                return ResourceManager.GetString("LBL_RELATIVE_DATA", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_REPORT_REASON and TTL_REPORT_REASON share a stem and are still two keys with
        /// separate translations.
        /// </summary>
        public static string LBL_REPORT_REASON {
            get {
                return ResourceManager.GetString("LBL_REPORT_REASON", resourceCulture);
            }
        }

        public static string LBL_RESIDENT {
            get {
                return ResourceManager.GetString("LBL_RESIDENT", resourceCulture);
            }
        }

        public static string LBL_RESIDENT_DATA {
            get {
                return ResourceManager.GetString("LBL_RESIDENT_DATA", resourceCulture);
            }
        }

        public static string LBL_REST_SLEEP {
            get {
                return ResourceManager.GetString("LBL_REST_SLEEP", resourceCulture);
            }
        }

        /// <summary>
        /// There are ten LBL_RISK_ keys, EPOC to ULCUS, alphabetically ordered. LBL_RISK_NONE is an
        /// ordinary entry that this class treats no differently from the others.
        /// </summary>
        public static string LBL_RISK_EPOC {
            get {
                return ResourceManager.GetString("LBL_RISK_EPOC", resourceCulture);
            }
        }

        public static string LBL_RISK_ERC {
            get {
                return ResourceManager.GetString("LBL_RISK_ERC", resourceCulture);
            }
        }

        public static string LBL_RISK_ESCAPE {
            get {
                return ResourceManager.GetString("LBL_RISK_ESCAPE", resourceCulture);
            }
        }

        public static string LBL_RISK_FALLING {
            get {
                return ResourceManager.GetString("LBL_RISK_FALLING", resourceCulture);
            }
        }

        public static string LBL_RISK_HCV {
            get {
                return ResourceManager.GetString("LBL_RISK_HCV", resourceCulture);
            }
        }

        public static string LBL_RISK_ICC {
            get {
                return ResourceManager.GetString("LBL_RISK_ICC", resourceCulture);
            }
        }

        public static string LBL_RISK_NONE {
            get {
                return ResourceManager.GetString("LBL_RISK_NONE", resourceCulture);
            }
        }

        public static string LBL_RISK_SELFINJURING {
            get {
                return ResourceManager.GetString("LBL_RISK_SELFINJURING", resourceCulture);
            }
        }

        public static string LBL_RISK_THROMB {
            get {
                return ResourceManager.GetString("LBL_RISK_THROMB", resourceCulture);
            }
        }

        public static string LBL_RISK_ULCUS {
            get {
                return ResourceManager.GetString("LBL_RISK_ULCUS", resourceCulture);
            }
        }

        public static string LBL_SATISFACTION {
            get {
                return ResourceManager.GetString("LBL_SATISFACTION", resourceCulture);
            }
        }

        public static string LBL_SATURDAY {
            get {
                return ResourceManager.GetString("LBL_SATURDAY", resourceCulture);
            }
        }

        public static string LBL_SAVE_CHANGES {
            get {
                return ResourceManager.GetString("LBL_SAVE_CHANGES", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_SEARCH, LBL_SEARCH_CENTER and LBL_SEARCH_CENTERS are three keys. The last two differ
        /// by a single letter, which is easy to mix up when choosing a property.
        /// </summary>
        public static string LBL_SEARCH {
            get {
                return ResourceManager.GetString("LBL_SEARCH", resourceCulture);
            }
        }

        public static string LBL_SEARCH_CENTER {
            get {
                return ResourceManager.GetString("LBL_SEARCH_CENTER", resourceCulture);
            }
        }

        public static string LBL_SEARCH_CENTERS {
            get {
                return ResourceManager.GetString("LBL_SEARCH_CENTERS", resourceCulture);
            }
        }

        /// <summary>
        /// There are seven LBL_SELECT keys: the plain one plus ALL_CENTER_TYPES, ALL_PROVINCES,
        /// CENTER_TYPE, DATE, PROVINCE and TIME. The ALL_ variants are entries of their own and are
        /// not derived from the singular ones.
        /// </summary>
        public static string LBL_SELECT {
            get {
                return ResourceManager.GetString("LBL_SELECT", resourceCulture);
            }
        }

        public static string LBL_SELECT_ALL_CENTER_TYPES {
            get {
                return ResourceManager.GetString("LBL_SELECT_ALL_CENTER_TYPES", resourceCulture);
            }
        }

        public static string LBL_SELECT_ALL_PROVINCES {
            get {
                return ResourceManager.GetString("LBL_SELECT_ALL_PROVINCES", resourceCulture);
            }
        }

        public static string LBL_SELECT_CENTER_TYPE {
            get {
                return ResourceManager.GetString("LBL_SELECT_CENTER_TYPE", resourceCulture);
            }
        }

        public static string LBL_SELECT_DATE {
            get {
                return ResourceManager.GetString("LBL_SELECT_DATE", resourceCulture);
            }
        }

        public static string LBL_SELECT_PROVINCE {
            get {
                return ResourceManager.GetString("LBL_SELECT_PROVINCE", resourceCulture);
            }
        }

        public static string LBL_SELECT_TIME {
            get {
                return ResourceManager.GetString("LBL_SELECT_TIME", resourceCulture);
            }
        }

        public static string LBL_SEND {
            get {
                return ResourceManager.GetString("LBL_SEND", resourceCulture);
            }
        }

        public static string LBL_SERVICE_TYPE {
            get {
                return ResourceManager.GetString("LBL_SERVICE_TYPE", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_SET_FILTERS, TTL_FILTERS and HINT_NAME_FILTER are independent entries.
        /// </summary>
        public static string LBL_SET_FILTERS {
            get {
                return ResourceManager.GetString("LBL_SET_FILTERS", resourceCulture);
            }
        }

        public static string LBL_START_TIME {
            get {
                return ResourceManager.GetString("LBL_START_TIME", resourceCulture);
            }
        }

        public static string LBL_STAY_TYPE {
            get {
                return ResourceManager.GetString("LBL_STAY_TYPE", resourceCulture);
            }
        }

        public static string LBL_STREET {
            get {
                return ResourceManager.GetString("LBL_STREET", resourceCulture);
            }
        }

        public static string LBL_SUNDAY {
            get {
                return ResourceManager.GetString("LBL_SUNDAY", resourceCulture);
            }
        }

        public static string LBL_THURSDAY {
            get {
                return ResourceManager.GetString("LBL_THURSDAY", resourceCulture);
            }
        }

        public static string LBL_TOTAL_PRICE {
            get {
                return ResourceManager.GetString("LBL_TOTAL_PRICE", resourceCulture);
            }
        }

        public static string LBL_TUESDAY {
            get {
                return ResourceManager.GetString("LBL_TUESDAY", resourceCulture);
            }
        }

        public static string LBL_USERNAME {
            get {
                return ResourceManager.GetString("LBL_USERNAME", resourceCulture);
            }
        }

        public static string LBL_USER_DATA {
            get {
                return ResourceManager.GetString("LBL_USER_DATA", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_VIEW_IN_MAP and LBL_VIEW_WEB return label text only. No address or link is built
        /// here.
        /// </summary>
        public static string LBL_VIEW_IN_MAP {
            get {
                return ResourceManager.GetString("LBL_VIEW_IN_MAP", resourceCulture);
            }
        }

        public static string LBL_VIEW_WEB {
            get {
                return ResourceManager.GetString("LBL_VIEW_WEB", resourceCulture);
            }
        }

        public static string LBL_WEDNESDAY {
            get {
                return ResourceManager.GetString("LBL_WEDNESDAY", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_WELCOME closes the LBL_ run that began with LBL_ACCEPT_USR_COND_1. LBL_DEVICE and
        /// LBL_UNITS appear later, after the TXT_ keys.
        /// </summary>
        public static string LBL_WELCOME {
            get {
                return ResourceManager.GetString("LBL_WELCOME", resourceCulture);
            }
        }

        /// <summary>
        /// The LGD_ keys begin here and run to LGD_TTL_MINIMENTAL. ResourceManager treats the
        /// prefix like any other characters in the name.
        /// </summary>
        public static string LGD_LBL_BARTHEL {
            get {
                return ResourceManager.GetString("LGD_LBL_BARTHEL", resourceCulture);
            }
        }

        public static string LGD_LBL_COGNITIVE_STATE {
            get {
                return ResourceManager.GetString("LGD_LBL_COGNITIVE_STATE", resourceCulture);
            }
        }

        public static string LGD_LBL_DESCRIPTION {
            get {
                return ResourceManager.GetString("LGD_LBL_DESCRIPTION", resourceCulture);
            }
        }

        public static string LGD_LBL_FUNCTIONAL_DEFICIT {
            get {
                return ResourceManager.GetString("LGD_LBL_FUNCTIONAL_DEFICIT", resourceCulture);
            }
        }

        /// <summary>
        /// There are seven numbered GDS entries, each with _1 and _2 sub-keys, giving 21 keys from
        /// LGD_LBL_GDS_1 to LGD_LBL_GDS_7_2. None is derived from another, so a caller that needs
        /// all of them reads 21 properties.
        /// </summary>
        public static string LGD_LBL_GDS_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_1", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_1_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_1_1", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_1_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_1_2", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_2", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_2_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_2_1", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_2_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_2_2", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_3 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_3", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_3_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_3_1", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_3_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_3_2", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_4 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_4", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_4_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_4_1", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_4_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_4_2", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_5 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_5", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_5_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_5_1", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_5_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_5_2", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_6 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_6", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_6_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_6_1", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_6_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_6_2", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_7 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_7", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_7_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_7_1", resourceCulture);
            }
        }

        public static string LGD_LBL_GDS_7_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_GDS_7_2", resourceCulture);
            }
        }

        /// <summary>
        /// There are three GRADE entries with uneven sub-key counts. GRADE_1 has _1 to _3, while
        /// GRADE_2 and GRADE_3 each have _1 to _4, for 14 keys in all.
        /// </summary>
        public static string LGD_LBL_GRADE_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_1", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_1_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_1_1", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_1_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_1_2", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_1_3 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_1_3", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_2", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_2_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_2_1", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_2_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_2_2", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_2_3 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_2_3", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_2_4 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_2_4", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_3 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_3", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_3_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_3_1", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_3_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_3_2", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_3_3 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_3_3", resourceCulture);
            }
        }

        public static string LGD_LBL_GRADE_3_4 {
            get {
                return ResourceManager.GetString("LGD_LBL_GRADE_3_4", resourceCulture);
            }
        }

        /// <summary>
        /// LGD_LBL_HIGH, LOW, MODERATE, NOT_DOABLE, VERY_HIGH and VERY_LOW are ordered
        /// alphabetically in the class, not by degree. Any ordering a screen needs has to come from
        /// its caller.
        /// </summary>
        public static string LGD_LBL_HIGH {
            get {
                return ResourceManager.GetString("LGD_LBL_HIGH", resourceCulture);
            }
        }

        public static string LGD_LBL_LOW {
            get {
                return ResourceManager.GetString("LGD_LBL_LOW", resourceCulture);
            }
        }

        public static string LGD_LBL_MINIMENTAL {
            get {
                return ResourceManager.GetString("LGD_LBL_MINIMENTAL", resourceCulture);
            }
        }

        /// <summary>
        /// LGD_LBL_MMENTAL is followed by three numbered sub-keys, _1 to _3, each with its own
        /// entry.
        /// </summary>
        public static string LGD_LBL_MMENTAL {
            get {
                return ResourceManager.GetString("LGD_LBL_MMENTAL", resourceCulture);
            }
        }

        public static string LGD_LBL_MMENTAL_1 {
            get {
                return ResourceManager.GetString("LGD_LBL_MMENTAL_1", resourceCulture);
            }
        }

        public static string LGD_LBL_MMENTAL_2 {
            get {
                return ResourceManager.GetString("LGD_LBL_MMENTAL_2", resourceCulture);
            }
        }

        public static string LGD_LBL_MMENTAL_3 {
            get {
                return ResourceManager.GetString("LGD_LBL_MMENTAL_3", resourceCulture);
            }
        }

        public static string LGD_LBL_MODERATE {
            get {
                return ResourceManager.GetString("LGD_LBL_MODERATE", resourceCulture);
            }
        }

        public static string LGD_LBL_NOT_DOABLE {
            get {
                return ResourceManager.GetString("LGD_LBL_NOT_DOABLE", resourceCulture);
            }
        }

        /// <summary>
        /// LGD_LBL_STADIUM is a single entry, looked up like the rest.
        /// </summary>
        public static string LGD_LBL_STADIUM {
            get {
                return ResourceManager.GetString("LGD_LBL_STADIUM", resourceCulture);
            }
        }

        public static string LGD_LBL_VERY_HIGH {
            get {
                return ResourceManager.GetString("LGD_LBL_VERY_HIGH", resourceCulture);
            }
        }

        public static string LGD_LBL_VERY_LOW {
            get {
                return ResourceManager.GetString("LGD_LBL_VERY_LOW", resourceCulture);
            }
        }

        /// <summary>
        /// There are five LGD_TTL_ keys: BARTHEL, DEPENDENCE_DEGREE, EVENT_TYPES, GDS and
        /// MINIMENTAL. Each is a title entry separate from the LGD_LBL_ keys that share its stem.
        /// </summary>
        public static string LGD_TTL_BARTHEL {
            get {
                return ResourceManager.GetString("LGD_TTL_BARTHEL", resourceCulture);
            }
        }

        public static string LGD_TTL_DEPENDENCE_DEGREE {
            get {
                return ResourceManager.GetString("LGD_TTL_DEPENDENCE_DEGREE", resourceCulture);
            }
        }

        public static string LGD_TTL_EVENT_TYPES {
            get {
                return ResourceManager.GetString("LGD_TTL_EVENT_TYPES", resourceCulture);
            }
        }

        public static string LGD_TTL_GDS {
            get {
                return ResourceManager.GetString("LGD_TTL_GDS", resourceCulture);
            }
        }

        public static string LGD_TTL_MINIMENTAL {
            get {
                return ResourceManager.GetString("LGD_TTL_MINIMENTAL", resourceCulture);
            }
        }

        /// <summary>
        /// There are eight MSG_ keys, running from MSG_ENTER_RECPWD to MSG_REG_CONFIRMATION. Like
        /// all properties here, they return fixed text and insert no values.
        /// </summary>
        public static string MSG_ENTER_RECPWD {
            get {
                return ResourceManager.GetString("MSG_ENTER_RECPWD", resourceCulture);
            }
        }

        public static string MSG_ENTER_REGISTER {
            get {
                return ResourceManager.GetString("MSG_ENTER_REGISTER", resourceCulture);
            }
        }

        public static string MSG_ENTER_USR_PWD {
            get {
                return ResourceManager.GetString("MSG_ENTER_USR_PWD", resourceCulture);
            }
        }

        /// <summary>
        /// MSG_FREQ_VARIES and MSG_PHARMA_FREQ are separate messages. Neither one selects the
        /// other.
        /// </summary>
        public static string MSG_FREQ_VARIES {
            get {
                return ResourceManager.GetString("MSG_FREQ_VARIES", resourceCulture);
            }
        }

        /// <summary>
        /// MSG_LOADING and MSG_NO_RESULTS_FOUND are plain lookups with no state. Reading them
        /// repeatedly only repeats the cached resource-set lookup.
        /// </summary>
        public static string MSG_LOADING {
            get {
                return ResourceManager.GetString("MSG_LOADING", resourceCulture);
            }
        }

        public static string MSG_NO_RESULTS_FOUND {
            get {
                return ResourceManager.GetString("MSG_NO_RESULTS_FOUND", resourceCulture);
            }
        }

        public static string MSG_PHARMA_FREQ {
            get {
                return ResourceManager.GetString("MSG_PHARMA_FREQ", resourceCulture);
            }
        }

        public static string MSG_REG_CONFIRMATION {
            get {
                return ResourceManager.GetString("MSG_REG_CONFIRMATION", resourceCulture);
            }
        }

        /// <summary>
        /// The TTL_ keys begin here and continue to TTL_VISITAS. Several of them share stems with
        /// LBL_ keys yet remain separate entries.
        /// </summary>
        public static string TTL_BELONGINGS {
            get {
                return ResourceManager.GetString("TTL_BELONGINGS", resourceCulture);
            }
        }

        /// <summary>
        /// TTL_BILLING, TTL_BILLING_DETAIL and TTL_INVOICE_DETAIL are three independent titles.
        /// </summary>
        public static string TTL_BILLING {
            get {
                return ResourceManager.GetString("TTL_BILLING", resourceCulture);
            }
        }

        public static string TTL_BILLING_DETAIL {
            get {
                return ResourceManager.GetString("TTL_BILLING_DETAIL", resourceCulture);
            }
        }

        public static string TTL_CENTER_BLOG {
            get {
                return ResourceManager.GetString("TTL_CENTER_BLOG", resourceCulture);
            }
        }

        public static string TTL_CENTER_DATA {
            get {
                return ResourceManager.GetString("TTL_CENTER_DATA", resourceCulture);
            }
        }

        public static string TTL_CENTER_INFO {
            get {
                return ResourceManager.GetString("TTL_CENTER_INFO", resourceCulture);
            }
        }

        public static string TTL_CENTER_INFORMATION {
            get {
                return ResourceManager.GetString("TTL_CENTER_INFORMATION", resourceCulture);
            }
        }

        public static string TTL_CONTACT_US {
            get {
                return ResourceManager.GetString("TTL_CONTACT_US", resourceCulture);
            }
        }

        /// <summary>
        /// The four TTL_CREATE_ keys, ASR, EXIT_REQUEST, MEAL_REQUEST and MEETING, are titles only.
        /// LBL_MEETING_DESCRIPTION is the one meeting label in the class.
        /// </summary>
        public static string TTL_CREATE_ASR {
            get {
                return ResourceManager.GetString("TTL_CREATE_ASR", resourceCulture);
            }
        }

        public static string TTL_CREATE_EXIT_REQUEST {
            get {
                return ResourceManager.GetString("TTL_CREATE_EXIT_REQUEST", resourceCulture);
            }
        }

        public static string TTL_CREATE_MEAL_REQUEST {
            get {
                return ResourceManager.GetString("TTL_CREATE_MEAL_REQUEST", resourceCulture);
            }
        }

        public static string TTL_CREATE_MEETING {
            get {
                return ResourceManager.GetString("TTL_CREATE_MEETING", resourceCulture);
            }
        }

        public static string TTL_DEPENDENCE_DEGREE {
            get {
                return ResourceManager.GetString("TTL_DEPENDENCE_DEGREE", resourceCulture);
            }
        }

        public static string TTL_DIAGNOSIS {
            get {
                return ResourceManager.GetString("TTL_DIAGNOSIS", resourceCulture);
            }
        }

        public static string TTL_DOCUMENTS {
            get {
                return ResourceManager.GetString("TTL_DOCUMENTS", resourceCulture);
            }
        }

        public static string TTL_EMPLOYEES {
            get {
                return ResourceManager.GetString("TTL_EMPLOYEES", resourceCulture);
            }
        }

        public static string TTL_EMPLOYEE_DETAIL {
            get {
                return ResourceManager.GetString("TTL_EMPLOYEE_DETAIL", resourceCulture);
            }
        }

        /// <summary>
        /// TTL_ERROR is one entry that every caller reading it shares, so changing its translation
        /// changes it at every such call.
        /// </summary>
        public static string TTL_ERROR {
            get {
                return ResourceManager.GetString("TTL_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// TTL_EVALUATIONS here and TTL_VALORACIONES further on are two different keys with
        /// separate entries.
        /// </summary>
        public static string TTL_EVALUATIONS {
            get {
                return ResourceManager.GetString("TTL_EVALUATIONS", resourceCulture);
            }
        }

        public static string TTL_EVENT_DETAIL {
            get {
                return ResourceManager.GetString("TTL_EVENT_DETAIL", resourceCulture);
            }
        }

        public static string TTL_FAMILY_REPORT {
            get {
                return ResourceManager.GetString("TTL_FAMILY_REPORT", resourceCulture);
            }
        }

        /// <summary>
        /// TTL_FARMA and TTL_FARMA_DETAIL use the FARMA spelling, while TTL_PLANS_PHARMA uses
        /// PHARMA. Each literal must match its own resource entry.
        /// </summary>
        public static string TTL_FARMA {
            get {
                return ResourceManager.GetString("TTL_FARMA", resourceCulture);
            }
        }

        public static string TTL_FARMA_DETAIL {
            get {
                return ResourceManager.GetString("TTL_FARMA_DETAIL", resourceCulture);
            }
        }

        public static string TTL_FILTERS {
            get {
                return ResourceManager.GetString("TTL_FILTERS", resourceCulture);
            }
        }

        public static string TTL_GOALS {
            get {
                return ResourceManager.GetString("TTL_GOALS", resourceCulture);
            }
        }

        /// <summary>
        /// TTL_HOME and TTL_NAV_HOME are separate entries and can be worded differently.
        /// </summary>
        public static string TTL_HOME {
            get {
                return ResourceManager.GetString("TTL_HOME", resourceCulture);
            }
        }

        public static string TTL_INVOICE_DETAIL {
            get {
                return ResourceManager.GetString("TTL_INVOICE_DETAIL", resourceCulture);
            }
        }

        public static string TTL_MY_FAMILY {
            get {
                return ResourceManager.GetString("TTL_MY_FAMILY", resourceCulture);
            }
        }

        public static string TTL_NAV_HOME {
            get {
                return ResourceManager.GetString("TTL_NAV_HOME", resourceCulture);
            }
        }

        public static string TTL_NEWS {
            get {
                return ResourceManager.GetString("TTL_NEWS", resourceCulture);
            }
        }

        public static string TTL_PART_ACTS_THERAPIES {
            get {
                return ResourceManager.GetString("TTL_PART_ACTS_THERAPIES", resourceCulture);
            }
        }

        /// <summary>
        /// TTL_PERSONAL_PLAN, TTL_PERSONAL_PLAN_DETAIL and the three TTL_PLANS_ keys, CARE, DIET
        /// and PHARMA, are independent titles.
        /// </summary>
        public static string TTL_PERSONAL_PLAN {
            get {
                return ResourceManager.GetString("TTL_PERSONAL_PLAN", resourceCulture);
            }
        }

        public static string TTL_PERSONAL_PLAN_DETAIL {
            get {
                return ResourceManager.GetString("TTL_PERSONAL_PLAN_DETAIL", resourceCulture);
            }
        }

        public static string TTL_PLANS_CARE {
            get {
                return ResourceManager.GetString("TTL_PLANS_CARE", resourceCulture);
            }
        }

        public static string TTL_PLANS_DIET {
            get {
                return ResourceManager.GetString("TTL_PLANS_DIET", resourceCulture);
            }
        }

        public static string TTL_PLANS_PHARMA {
            get {
                return ResourceManager.GetString("TTL_PLANS_PHARMA", resourceCulture);
            }
        }

        public static string TTL_RECOVER_PWD {
            get {
                return ResourceManager.GetString("TTL_RECOVER_PWD", resourceCulture);
            }
        }

        public static string TTL_REGISTER {
            get {
                return ResourceManager.GetString("TTL_REGISTER", resourceCulture);
            }
        }

        public static string TTL_REPORTS {
            get {
                return ResourceManager.GetString("TTL_REPORTS", resourceCulture);
            }
        }

        public static string TTL_REPORT_REASON {
            get {
                return ResourceManager.GetString("TTL_REPORT_REASON", resourceCulture);
            }
        }

        public static string TTL_RESIDENT_DATA {
            get {
                return ResourceManager.GetString("TTL_RESIDENT_DATA", resourceCulture);
            }
        }

        public static string TTL_RESIDENT_INFO {
            get {
                return ResourceManager.GetString("TTL_RESIDENT_INFO", resourceCulture);
            }
        }

        public static string TTL_RISKS {
            get {
                return ResourceManager.GetString("TTL_RISKS", resourceCulture);
            }
        }

        public static string TTL_SCHEDULE {
            get {
                return ResourceManager.GetString("TTL_SCHEDULE", resourceCulture);
            }
        }

        /// <summary>
        /// TTL_SEARCH_CENTER and TTL_CENTER_SEARCH, directly below, use the same words in swapped
        /// order. They are distinct keys, and picking the wrong property returns the other entry's
        /// text.
        /// </summary>
        public static string TTL_SEARCH_CENTER {
            get {
                return ResourceManager.GetString("TTL_SEARCH_CENTER", resourceCulture);
            }
        }

        public static string TTL_CENTER_SEARCH {
            get {
                return ResourceManager.GetString("TTL_CENTER_SEARCH", resourceCulture);
            }
        }

        public static string TTL_SELECT_REPORT {
            get {
                return ResourceManager.GetString("TTL_SELECT_REPORT", resourceCulture);
            }
        }

        public static string TTL_SELECT_RESIDENT {
            get {
                return ResourceManager.GetString("TTL_SELECT_RESIDENT", resourceCulture);
            }
        }

        public static string TTL_SETTINGS {
            get {
                return ResourceManager.GetString("TTL_SETTINGS", resourceCulture);
            }
        }

        public static string TTL_STRENGTH_POTENTIAL {
            get {
                return ResourceManager.GetString("TTL_STRENGTH_POTENTIAL", resourceCulture);
            }
        }

        /// <summary>
        /// TTL_USER_CONDITIONS and TTL_USER_PRIVACY are single titles. The numbered TXT_USR_COND_
        /// and TXT_USR_PRIV_ keys further down are entirely separate entries.
        /// </summary>
        public static string TTL_USER_CONDITIONS {
            get {
                return ResourceManager.GetString("TTL_USER_CONDITIONS", resourceCulture);
            }
        }

        public static string TTL_USER_PRIVACY {
            get {
                return ResourceManager.GetString("TTL_USER_PRIVACY", resourceCulture);
            }
        }

        /// <summary>
        /// TTL_USER_DATA is separate from LBL_USER_DATA.
        /// </summary>
        public static string TTL_USER_DATA {
            get {
                return ResourceManager.GetString("TTL_USER_DATA", resourceCulture);
            }
        }

        public static string TTL_VALORACIONES {
            get {
                return ResourceManager.GetString("TTL_VALORACIONES", resourceCulture);
            }
        }

        public static string TTL_VISITAS {
            get {
                return ResourceManager.GetString("TTL_VISITAS", resourceCulture);
            }
        }

        /// <summary>
        /// There are twenty-eight TXT_USR_COND_ keys, each named with two numbers, the second
        /// starting at 0. Groups 1 to 8 hold 5, 2, 6, 4, 5, 3, 2 and 1 entries. Each part resolves
        /// on its own, so a culture that translates only some of them shows those next to
        /// neutral-language fallbacks.
        /// </summary>
        public static string TXT_USR_COND_1_0 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_1_0", resourceCulture);
            }
        }

        public static string TXT_USR_COND_1_1 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_1_1", resourceCulture);
            }
        }

        public static string TXT_USR_COND_1_2 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_1_2", resourceCulture);
            }
        }

        public static string TXT_USR_COND_1_3 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_1_3", resourceCulture);
            }
        }

        public static string TXT_USR_COND_1_4 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_1_4", resourceCulture);
            }
        }

        /// <summary>
        /// Group 2 has only _0 and _1.
        /// </summary>
        public static string TXT_USR_COND_2_0 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_2_0", resourceCulture);
            }
        }

        public static string TXT_USR_COND_2_1 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_2_1", resourceCulture);
            }
        }

        /// <summary>
        /// Group 3 is the largest in this series, with six keys from _0 to _5.
        /// </summary>
        public static string TXT_USR_COND_3_0 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_3_0", resourceCulture);
            }
        }

        public static string TXT_USR_COND_3_1 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_3_1", resourceCulture);
            }
        }

        public static string TXT_USR_COND_3_2 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_3_2", resourceCulture);
            }
        }

        public static string TXT_USR_COND_3_3 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_3_3", resourceCulture);
            }
        }

        public static string TXT_USR_COND_3_4 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_3_4", resourceCulture);
            }
        }

        public static string TXT_USR_COND_3_5 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_3_5", resourceCulture);
            }
        }

        public static string TXT_USR_COND_4_0 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_4_0", resourceCulture);
            }
        }

        public static string TXT_USR_COND_4_1 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_4_1", resourceCulture);
            }
        }

        public static string TXT_USR_COND_4_2 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_4_2", resourceCulture);
            }
        }

        public static string TXT_USR_COND_4_3 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_4_3", resourceCulture);
            }
        }

        /// <summary>
        /// Group 5 has five keys, _0 to _4.
        /// </summary>
        public static string TXT_USR_COND_5_0 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_5_0", resourceCulture);
            }
        }

        public static string TXT_USR_COND_5_1 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_5_1", resourceCulture);
            }
        }

        public static string TXT_USR_COND_5_2 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_5_2", resourceCulture);
            }
        }

        public static string TXT_USR_COND_5_3 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_5_3", resourceCulture);
            }
        }

        public static string TXT_USR_COND_5_4 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_5_4", resourceCulture);
            }
        }

        public static string TXT_USR_COND_6_0 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_6_0", resourceCulture);
            }
        }

        public static string TXT_USR_COND_6_1 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_6_1", resourceCulture);
            }
        }

        public static string TXT_USR_COND_6_2 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_6_2", resourceCulture);
            }
        }

        public static string TXT_USR_COND_7_0 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_7_0", resourceCulture);
            }
        }

        public static string TXT_USR_COND_7_1 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_7_1", resourceCulture);
            }
        }

        /// <summary>
        /// Group 8 has only _0, which closes the COND series.
        /// </summary>
        public static string TXT_USR_COND_8_0 {
            get {
                return ResourceManager.GetString("TXT_USR_COND_8_0", resourceCulture);
            }
        }

        /// <summary>
        /// There are fifty-one TXT_USR_PRIV_ keys, numbered like the COND series, in groups 1 to
        /// 16. Group sizes are 3, 2, 1, 2, 4, 7, 8, 3, 2, 3, 4, 1, 2, 2, 6 and 1.
        /// </summary>
        public static string TXT_USR_PRIV_1_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_1_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_1_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_1_1", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_1_2 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_1_2", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_2_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_2_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_2_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_2_1", resourceCulture);
            }
        }

        /// <summary>
        /// Group 3 has only _0.
        /// </summary>
        public static string TXT_USR_PRIV_3_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_3_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_4_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_4_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_4_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_4_1", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_5_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_5_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_5_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_5_1", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_5_2 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_5_2", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_5_3 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_5_3", resourceCulture);
            }
        }

        /// <summary>
        /// Group 6 runs from _0 to _6, seven keys.
        /// </summary>
        public static string TXT_USR_PRIV_6_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_6_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_6_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_6_1", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_6_2 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_6_2", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_6_3 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_6_3", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_6_4 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_6_4", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_6_5 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_6_5", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_6_6 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_6_6", resourceCulture);
            }
        }

        /// <summary>
        /// Group 7 is the largest in the PRIV series, eight keys from _0 to _7.
        /// </summary>
        public static string TXT_USR_PRIV_7_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_7_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_7_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_7_1", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_7_2 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_7_2", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_7_3 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_7_3", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_7_4 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_7_4", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_7_5 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_7_5", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_7_6 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_7_6", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_7_7 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_7_7", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_8_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_8_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_8_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_8_1", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_8_2 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_8_2", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_9_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_9_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_9_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_9_1", resourceCulture);
            }
        }

        /// <summary>
        /// Group 10 is the first with a two-digit number. The class lists groups in numeric order,
        /// while a plain string sort of the key literals would put TXT_USR_PRIV_10_0 right after
        /// the group 1 keys.
        /// </summary>
        public static string TXT_USR_PRIV_10_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_10_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_10_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_10_1", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_10_2 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_10_2", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_11_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_11_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_11_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_11_1", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_11_2 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_11_2", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_11_3 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_11_3", resourceCulture);
            }
        }

        /// <summary>
        /// Group 12 has only _0.
        /// </summary>
        public static string TXT_USR_PRIV_12_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_12_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_13_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_13_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_13_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_13_1", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_14_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_14_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_14_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_14_1", resourceCulture);
            }
        }

        /// <summary>
        /// Group 15 has six keys, _0 to _5.
        /// </summary>
        public static string TXT_USR_PRIV_15_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_15_0", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_15_1 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_15_1", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_15_2 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_15_2", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_15_3 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_15_3", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_15_4 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_15_4", resourceCulture);
            }
        }

        public static string TXT_USR_PRIV_15_5 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_15_5", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_USR_PRIV_16_0 is the last key of the PRIV series and the only one in group 16.
        /// </summary>
        public static string TXT_USR_PRIV_16_0 {
            get {
                return ResourceManager.GetString("TXT_USR_PRIV_16_0", resourceCulture);
            }
        }

        /// <summary>
        /// LBL_DEVICE and LBL_UNITS come after the TXT_ keys rather than among the other LBL_
        /// entries. Their position has no effect on lookup.
        /// </summary>
        public static string LBL_DEVICE {
            get {
                return ResourceManager.GetString("LBL_DEVICE", resourceCulture);
            }
        }

        public static string LBL_UNITS
        {
            get
            {
                return ResourceManager.GetString("LBL_UNITS", resourceCulture);
            }
        }

        /// <summary>
        /// TTL_TAD_DEVICES, TTL_TAD_SITUATIONS and TXT_TAD_CHANGE_DATA share the TAD fragment only
        /// in their literals. Each is an independent entry.
        /// </summary>
        public static string TTL_TAD_DEVICES
        {
            get
            {
                return ResourceManager.GetString("TTL_TAD_DEVICES", resourceCulture);
            }
        }

        public static string TTL_TAD_SITUATIONS
        {
            get
            {
                return ResourceManager.GetString("TTL_TAD_SITUATIONS", resourceCulture);
            }
        }

        public static string TXT_TAD_CHANGE_DATA
        {
            get
            {
                return ResourceManager.GetString("TXT_TAD_CHANGE_DATA", resourceCulture);
            }
        }

        /// <summary>
        /// BTN_LOGOUT is the only BTN_ key outside the pair of BTN_CANCEL and BTN_OK near the top.
        /// It is resolved the same way, with the shared culture field.
        /// </summary>
        public static string BTN_LOGOUT
        {
            get
            {
                return ResourceManager.GetString("BTN_LOGOUT", resourceCulture);
            }
        }
    }
}
