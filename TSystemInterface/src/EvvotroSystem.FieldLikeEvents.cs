/*
 * Adds to the SOAP client class a further set of completion events declared field-like, together
 * with their handler types. For these the compiler writes the backing field and the add and remove
 * accessors itself. Unlike events with hand-written accessors, code inside the class raises them
 * through the event name. Every handler type takes the plain AsyncCompletedEventArgs.
 */
namespace TSystemInterface {
    public partial class EvvotroSystem : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Each event here signals that the matching asynchronous call has finished, and each has
        /// its own handler type. A field-like event with no subscribers holds null, so any code
        /// that raises one must check for that first.
        /// </summary>
        public event EvvoTro_ApplyForExistCompletedEventHandler EvvoTro_ApplyForExistCompleted;
        /// <summary>
        /// Inside the class this name reads the hidden backing field, so raising code can copy it
        /// to a local and invoke it; outside the class, only += and -= compile.
        /// </summary>
        public event EvvoTro_OfflineTrainingMaxCountCompletedEventHandler EvvoTro_OfflineTrainingMaxCountCompleted;
        public event EvvoTro_ApplyForAddCompletedEventHandler EvvoTro_ApplyForAddCompleted;
        public event EvvoTro_LecturerListByTrainIdCompletedEventHandler EvvoTro_LecturerListByTrainIdCompleted;
        /// <summary>
        /// The summary above attaches as XML documentation to the first event only; the others
        /// carry none.
        /// </summary>
        public event EvvoTro_OfflineTrainingListByTypeIdCompletedEventHandler EvvoTro_OfflineTrainingListByTypeIdCompleted;
        public event EvvoTro_OfflineTrainingByIdCompletedEventHandler EvvoTro_OfflineTrainingByIdCompleted;
        public event EvvoTro_OnlineCoursesListByTypeIdCompletedEventHandler EvvoTro_OnlineCoursesListByTypeIdCompleted;
        /// <summary>
        /// The generated add and remove replace the field through a compare-exchange retry loop
        /// rather than a lock on the instance.
        /// </summary>
        public event EvvoTro_OnlineCoursesByIdCompletedEventHandler EvvoTro_OnlineCoursesByIdCompleted;
        public event EvvoTro_UseSetCompletedEventHandler EvvoTro_UseSetCompleted;
        public event EvvoTro_UseSetListCompletedEventHandler EvvoTro_UseSetListCompleted;
        public event EvvoTro_NewsListCompletedEventHandler EvvoTro_NewsListCompleted;
        public event EvvoTro_HelpCenterListCompletedEventHandler EvvoTro_HelpCenterListCompleted;
        public event EvvoTro_NewsByIdCompletedEventHandler EvvoTro_NewsByIdCompleted;
        /// <summary>
        /// Each event keeps its own hidden field, so raising one never reaches another's handlers,
        /// and each starts empty on every client instance.
        /// </summary>
        public event EvvoTro_CheckInfoListCompletedEventHandler EvvoTro_CheckInfoListCompleted;
        public event EvvoTro_CheckInfoListOrderByStatusCompletedEventHandler EvvoTro_CheckInfoListOrderByStatusCompleted;
        public event EvvoTro_CheckInfoDelListCompletedEventHandler EvvoTro_CheckInfoDelListCompleted;
        public event EvvoTro_CheckInfoAddListCompletedEventHandler EvvoTro_CheckInfoAddListCompleted;
        public event EvvoTro_VersionNumberCompletedEventHandler EvvoTro_VersionNumberCompleted;
        public event EvvoTro_InfoStatusByfbbIdCompletedEventHandler EvvoTro_InfoStatusByfbbIdCompleted;
        /// <summary>
        /// Handlers run in the order added; one added twice runs twice, and one -= takes away its
        /// last copy.
        /// </summary>
        public event EvvoTro_ColourListCompletedEventHandler EvvoTro_ColourListCompleted;
        public event EvvoTro_IndustryListCompletedEventHandler EvvoTro_IndustryListCompleted;
        public event EvvoTro_VarietyListCompletedEventHandler EvvoTro_VarietyListCompleted;
        public event EvvoTro_WebTemplateListCompletedEventHandler EvvoTro_WebTemplateListCompleted;
        public event EvvoTro_WebSiteAddCompletedEventHandler EvvoTro_WebSiteAddCompleted;
        /// <summary>
        /// A handler that throws stops the invocation there, so later handlers in the list miss
        /// that completion.
        /// </summary>
        public event EvvoTro_WebSiteLoadCompletedEventHandler EvvoTro_WebSiteLoadCompleted;
    }
    
    /// <summary>
    /// Handler types of the events above. Their operations are not in this library, so each
    /// hands over the plain completion arguments.
    /// </summary>
    public delegate void EvvoTro_ApplyForExistCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// These types match EventHandler&lt;AsyncCompletedEventArgs&gt; in shape but are distinct
    /// types, so a delegate of one cannot be stored in another's event; a method group converts to
    /// any of them.
    /// </summary>
    public delegate void EvvoTro_OfflineTrainingMaxCountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_ApplyForAddCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_LecturerListByTrainIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_OfflineTrainingListByTypeIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_OfflineTrainingByIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_OnlineCoursesListByTypeIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_OnlineCoursesByIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// += between delegates of different types fails at compile time, since no conversion exists
    /// between these types.
    /// </summary>
    public delegate void EvvoTro_UseSetCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_UseSetListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_NewsListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_HelpCenterListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_NewsByIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_CheckInfoListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_CheckInfoListOrderByStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_CheckInfoDelListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// AsyncCompletedEventArgs gives only Error, Cancelled and UserState, so a handler should read
    /// Error before acting, and it receives no result value.
    /// </summary>
    public delegate void EvvoTro_CheckInfoAddListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_VersionNumberCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_InfoStatusByfbbIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_ColourListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_IndustryListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_VarietyListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_WebTemplateListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EvvoTro_WebSiteAddCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Delegate types need no body: the compiler supplies Invoke, BeginInvoke and EndInvoke from
    /// this signature.
    /// </summary>
    public delegate void EvvoTro_WebSiteLoadCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
