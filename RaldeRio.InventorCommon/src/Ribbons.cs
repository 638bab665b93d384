/*
 * Finds Inventor's built-in ribbons and their tabs by internal name through the application's
 * UserInterfaceManager, with one read-only property per ribbon or tab. A ribbon property indexes
 * UserInterfaceManager.Ribbons by the ribbon name. A tab property first reads its ribbon property
 * and then indexes that ribbon's RibbonTabs by an id of the form id_<Name>. Nothing is cached, so
 * every read repeats the lookups against the live user interface. The only state is the
 * application reference passed to the constructor.
 */
using Inventor;

namespace RaldeRio.InventorCommon
{
    /// <summary>
    /// Holds no ribbon or tab objects itself. An instance is only a lookup layer over one
    /// application, so several instances built from the same application give the same results.
    /// </summary>
    public class Ribbons
    {
        /// <summary>
        /// Set once in the constructor and read by every ribbon property. It is the only route to
        /// UserInterfaceManager, so every lookup in the class depends on it.
        /// </summary>
        private readonly Inventor.Application IApp;

        /// <summary>
        /// Stores the reference without checking it. A null InventorApp is accepted here and fails
        /// only later, with a NullReferenceException on the first ribbon or tab property read.
        /// </summary>
        public Ribbons(Inventor.Application InventorApp)
        {
            IApp = InventorApp;
        }

        /// <summary>
        /// Expression-bodied, so the Ribbons indexer runs on every read, not once. Keeping the
        /// returned Ribbon in a local avoids repeating this lookup when several tabs of one ribbon
        /// are needed.
        /// </summary>
        public Ribbon AssemblyRibbon => IApp.UserInterfaceManager.Ribbons["Assembly"];
        /// <summary>
        /// DrawingRibbon is read again by each of the eighteen DrawingRbnTab properties below, once
        /// per property access.
        /// </summary>
        public Ribbon DrawingRibbon => IApp.UserInterfaceManager.Ribbons["Drawing"];
        public Ribbon iFeaturesRibbon => IApp.UserInterfaceManager.Ribbons["iFeatures"];
        public Ribbon PartRibbon => IApp.UserInterfaceManager.Ribbons["Part"];
        public Ribbon PresentationRibbon => IApp.UserInterfaceManager.Ribbons["Presentation"];
        /// <summary>
        /// The key goes to the indexer exactly as written. A misspelling here breaks every
        /// UnknownDocumentRbnTab property, because all of them go through this one property.
        /// </summary>
        public Ribbon UnknownDocumentRibbon => IApp.UserInterfaceManager.Ribbons["UnknownDocument"];
        /// <summary>
        /// Backs the five ZeroDocRbnTab properties at the end of the class. Because nothing is
        /// cached, each of those reads runs this lookup first.
        /// </summary>
        public Ribbon ZeroDocRibbon => IApp.UserInterfaceManager.Ribbons["ZeroDoc"];

        #region AssemblyRad

        /// <summary>
        /// Each Assembly tab property does two lookups per read: AssemblyRibbon resolves the
        /// ribbon, then its RibbonTabs indexer resolves the tab id. For example, reading
        /// AssemblyRbnTab_TabModel calls Ribbons["Assembly"] and then RibbonTabs["id_TabModel"].
        /// </summary>
        public RibbonTab AssemblyRbnTab_AddInsTab => AssemblyRibbon.RibbonTabs["id_AddInsTab"];
        public RibbonTab AssemblyRbnTab_GetStarted => AssemblyRibbon.RibbonTabs["id_GetStarted"];
        public RibbonTab AssemblyRbnTab_TabAECExchange => AssemblyRibbon.RibbonTabs["id_TabAECExchange"];
        public RibbonTab AssemblyRbnTab_TabAECExchange_Exit => AssemblyRibbon.RibbonTabs["id_TabAECExchange_Exit"];
        public RibbonTab AssemblyRbnTab_TabAFEA => AssemblyRibbon.RibbonTabs["id_TabAFEA"];
        public RibbonTab AssemblyRbnTab_TabAFEA_Exit => AssemblyRibbon.RibbonTabs["id_TabAFEA_Exit"];
        public RibbonTab AssemblyRbnTab_TabAssemble => AssemblyRibbon.RibbonTabs["id_TabAssemble"];
        public RibbonTab AssemblyRbnTab_TabCable_Harness => AssemblyRibbon.RibbonTabs["id_TabCable_Harness"];
        public RibbonTab AssemblyRbnTab_TabCable_Harness_Exit => AssemblyRibbon.RibbonTabs["id_TabCable_Harness_Exit"];
        public RibbonTab AssemblyRbnTab_TabDesign => AssemblyRibbon.RibbonTabs["id_TabDesign"];
        public RibbonTab AssemblyRbnTab_TabEnvironments => AssemblyRibbon.RibbonTabs["id_TabEnvironments"];
        public RibbonTab AssemblyRbnTab_TabInspect => AssemblyRibbon.RibbonTabs["id_TabInspect"];
        public RibbonTab AssemblyRbnTab_TabManage => AssemblyRibbon.RibbonTabs["id_TabManage"];
        public RibbonTab AssemblyRbnTab_TabModel => AssemblyRibbon.RibbonTabs["id_TabModel"];
        public RibbonTab AssemblyRbnTab_TabRender => AssemblyRibbon.RibbonTabs["id_TabRender"];
        public RibbonTab AssemblyRbnTab_TabRender_Exit => AssemblyRibbon.RibbonTabs["id_TabRender_Exit"];
        public RibbonTab AssemblyRbnTab_TabReturn => AssemblyRibbon.RibbonTabs["id_TabReturn"];
        public RibbonTab AssemblyRbnTab_TabSimulation => AssemblyRibbon.RibbonTabs["id_TabSimulation"];
        public RibbonTab AssemblyRbnTab_TabSimulation_Exit => AssemblyRibbon.RibbonTabs["id_TabSimulation_Exit"];
        public RibbonTab AssemblyRbnTab_TabSketch => AssemblyRibbon.RibbonTabs["id_TabSketch"];
        public RibbonTab AssemblyRbnTab_TabSketch_Exit => AssemblyRibbon.RibbonTabs["id_TabSketch_Exit"];
        public RibbonTab AssemblyRbnTab_TabTools => AssemblyRibbon.RibbonTabs["id_TabTools"];
        public RibbonTab AssemblyRbnTab_TabTube_Pipe => AssemblyRibbon.RibbonTabs["id_TabTube_Pipe"];
        public RibbonTab AssemblyRbnTab_TabTube_Pipe_Exit => AssemblyRibbon.RibbonTabs["id_TabTube_Pipe_Exit"];
        public RibbonTab AssemblyRbnTab_TabTube_Pipe_Run => AssemblyRibbon.RibbonTabs["id_TabTube_Pipe_Run"];
        public RibbonTab AssemblyRbnTab_TabTube_Pipe_Run_Exit => AssemblyRibbon.RibbonTabs["id_TabTube_Pipe_Run_Exit"];
        public RibbonTab AssemblyRbnTab_TabVault => AssemblyRibbon.RibbonTabs["id_TabVault"];
        public RibbonTab AssemblyRbnTab_TabVault_Upgrade => AssemblyRibbon.RibbonTabs["id_TabVault_Upgrade"];
        public RibbonTab AssemblyRbnTab_TabView => AssemblyRibbon.RibbonTabs["id_TabView"];
        public RibbonTab AssemblyRbnTab_TabWeld => AssemblyRibbon.RibbonTabs["id_TabWeld"];
        /// <summary>
        /// A new Assembly tab needs one more property of this same shape. Its id string must match
        /// the tab's id in the Assembly ribbon, since nothing here checks it.
        /// </summary>
        public RibbonTab AssemblyRbnTab_TabWeld_ReturnParent => AssemblyRibbon.RibbonTabs["id_TabWeld_ReturnParent"];

        #endregion AssemblyRad

        #region DrawingRad

        /// <summary>
        /// Drawing tabs use the same two-step lookup through DrawingRibbon. Ids such as id_TabVault
        /// and id_TabView also appear in other regions, but each property asks only its own ribbon.
        /// So DrawingRbnTab_TabView and AssemblyRbnTab_TabView are looked up in different ribbons.
        /// </summary>
        public RibbonTab DrawingRbnTab_AddInsTab => DrawingRibbon.RibbonTabs["id_AddInsTab"];
        public RibbonTab DrawingRbnTab_GetStarted => DrawingRibbon.RibbonTabs["id_GetStarted"];
        public RibbonTab DrawingRbnTab_TabAnnotate => DrawingRibbon.RibbonTabs["id_TabAnnotate"];
        public RibbonTab DrawingRbnTab_TabAnnotateESKD => DrawingRibbon.RibbonTabs["id_TabAnnotateESKD"];
        public RibbonTab DrawingRbnTab_TabEnvironments => DrawingRibbon.RibbonTabs["id_TabEnvironments"];
        public RibbonTab DrawingRbnTab_TabManage => DrawingRibbon.RibbonTabs["id_TabManage"];
        public RibbonTab DrawingRbnTab_TabNailboard => DrawingRibbon.RibbonTabs["id_TabNailboard"];
        public RibbonTab DrawingRbnTab_TabNailboard_Exit => DrawingRibbon.RibbonTabs["id_TabNailboard_Exit"];
        public RibbonTab DrawingRbnTab_TabNailboard_Review => DrawingRibbon.RibbonTabs["id_TabNailboard_Review"];
        public RibbonTab DrawingRbnTab_TabPlaceViews => DrawingRibbon.RibbonTabs["id_TabPlaceViews"];
        public RibbonTab DrawingRbnTab_TabReturn => DrawingRibbon.RibbonTabs["id_TabReturn"];
        public RibbonTab DrawingRbnTab_TabReview => DrawingRibbon.RibbonTabs["id_TabReview"];
        public RibbonTab DrawingRbnTab_TabSketch => DrawingRibbon.RibbonTabs["id_TabSketch"];
        public RibbonTab DrawingRbnTab_TabSketch_Exit => DrawingRibbon.RibbonTabs["id_TabSketch_Exit"];
        public RibbonTab DrawingRbnTab_TabTools => DrawingRibbon.RibbonTabs["id_TabTools"];
        public RibbonTab DrawingRbnTab_TabVault => DrawingRibbon.RibbonTabs["id_TabVault"];
        public RibbonTab DrawingRbnTab_TabVault_Upgrade => DrawingRibbon.RibbonTabs["id_TabVault_Upgrade"];
        public RibbonTab DrawingRbnTab_TabView => DrawingRibbon.RibbonTabs["id_TabView"];

        #endregion DrawingRad

        #region iFeaturesRad

        /// <summary>
        /// iFeatures tabs resolve through iFeaturesRibbon. The lower-case prefix on these members
        /// matches the ribbon key "iFeatures" used above.
        /// </summary>
        public RibbonTab iFeaturesRbnTab_AddInsTab => iFeaturesRibbon.RibbonTabs["id_AddInsTab"];
        public RibbonTab iFeaturesRbnTab_GetStarted => iFeaturesRibbon.RibbonTabs["id_GetStarted"];
        public RibbonTab iFeaturesRbnTab_TabEnvironments => iFeaturesRibbon.RibbonTabs["id_TabEnvironments"];
        public RibbonTab iFeaturesRbnTab_TabiFeature => iFeaturesRibbon.RibbonTabs["id_TabiFeature"];
        public RibbonTab iFeaturesRbnTab_TabTools => iFeaturesRibbon.RibbonTabs["id_TabTools"];
        public RibbonTab iFeaturesRbnTab_TabVault => iFeaturesRibbon.RibbonTabs["id_TabVault"];
        public RibbonTab iFeaturesRbnTab_TabVault_Upgrade => iFeaturesRibbon.RibbonTabs["id_TabVault_Upgrade"];
        public RibbonTab iFeaturesRbnTab_TabView => iFeaturesRibbon.RibbonTabs["id_TabView"];

        #endregion iFeaturesRad

        #region PartRad

        /// <summary>
        /// Part tabs use the same two-step lookup through PartRibbon. Some ids, such as
        /// id_TabSheetMetal and id_TabFlatPattern, appear only in this region, so they can be
        /// reached only through the Part ribbon.
        /// </summary>
        public RibbonTab PartRbnTab_AddInsTab => PartRibbon.RibbonTabs["id_AddInsTab"];
        public RibbonTab PartRbnTab_GetStarted => PartRibbon.RibbonTabs["id_GetStarted"];
        /// <summary>
        /// id_Tab3DSketch and id_Tab3DSketch_Exit are separate tabs, each looked up by its own id.
        /// </summary>
        public RibbonTab PartRbnTab_Tab3DSketch => PartRibbon.RibbonTabs["id_Tab3DSketch"];
        public RibbonTab PartRbnTab_Tab3DSketch_Exit => PartRibbon.RibbonTabs["id_Tab3DSketch_Exit"];
        public RibbonTab PartRbnTab_TabAECExchange => PartRibbon.RibbonTabs["id_TabAECExchange"];
        public RibbonTab PartRbnTab_TabAECExchange_Exit => PartRibbon.RibbonTabs["id_TabAECExchange_Exit"];
        public RibbonTab PartRbnTab_TabAFEA => PartRibbon.RibbonTabs["id_TabAFEA"];
        public RibbonTab PartRbnTab_TabAFEA_Exit => PartRibbon.RibbonTabs["id_TabAFEA_Exit"];
        public RibbonTab PartRbnTab_TabConstruction => PartRibbon.RibbonTabs["id_TabConstruction"];
        public RibbonTab PartRbnTab_TabConstruction_Exit => PartRibbon.RibbonTabs["id_TabConstruction_Exit"];
        public RibbonTab PartRbnTab_TabEditBaseSolid => PartRibbon.RibbonTabs["id_TabEditBaseSolid"];
        public RibbonTab PartRbnTab_TabEditBaseSolid_Exit => PartRibbon.RibbonTabs["id_TabEditBaseSolid_Exit"];
        public RibbonTab PartRbnTab_TabEnvironments => PartRibbon.RibbonTabs["id_TabEnvironments"];
        public RibbonTab PartRbnTab_TabFlatPattern => PartRibbon.RibbonTabs["id_TabFlatPattern"];
        public RibbonTab PartRbnTab_TabInspect => PartRibbon.RibbonTabs["id_TabInspect"];
        public RibbonTab PartRbnTab_TabManage => PartRibbon.RibbonTabs["id_TabManage"];
        public RibbonTab PartRbnTab_TabModel => PartRibbon.RibbonTabs["id_TabModel"];
        public RibbonTab PartRbnTab_TabRender => PartRibbon.RibbonTabs["id_TabRender"];
        public RibbonTab PartRbnTab_TabRender_Exit => PartRibbon.RibbonTabs["id_TabRender_Exit"];
        public RibbonTab PartRbnTab_TabReturn => PartRibbon.RibbonTabs["id_TabReturn"];
        public RibbonTab PartRbnTab_TabRoute => PartRibbon.RibbonTabs["id_TabRoute"];
        public RibbonTab PartRbnTab_TabRoute_Exit => PartRibbon.RibbonTabs["id_TabRoute_Exit"];
        public RibbonTab PartRbnTab_TabSheetMetal => PartRibbon.RibbonTabs["id_TabSheetMetal"];
        public RibbonTab PartRbnTab_TabSketch => PartRibbon.RibbonTabs["id_TabSketch"];
        public RibbonTab PartRbnTab_TabSketch_Exit => PartRibbon.RibbonTabs["id_TabSketch_Exit"];
        public RibbonTab PartRbnTab_TabStressAnalysis_Exit => PartRibbon.RibbonTabs["id_TabStressAnalysis_Exit"];
        public RibbonTab PartRbnTab_TabTools => PartRibbon.RibbonTabs["id_TabTools"];
        public RibbonTab PartRbnTab_TabVault => PartRibbon.RibbonTabs["id_TabVault"];
        public RibbonTab PartRbnTab_TabVault_Upgrade => PartRibbon.RibbonTabs["id_TabVault_Upgrade"];
        public RibbonTab PartRbnTab_TabView => PartRibbon.RibbonTabs["id_TabView"];

        #endregion PartRad

        #region PresentationRad

        /// <summary>
        /// Presentation tabs resolve through PresentationRibbon. Every id in this region also
        /// occurs under the Assembly ribbon, and here each one is paired with the Presentation
        /// ribbon.
        /// </summary>
        public RibbonTab PresentationRbnTab_AddInsTab => PresentationRibbon.RibbonTabs["id_AddInsTab"];
        public RibbonTab PresentationRbnTab_GetStarted => PresentationRibbon.RibbonTabs["id_GetStarted"];
        public RibbonTab PresentationRbnTab_TabEnvironments => PresentationRibbon.RibbonTabs["id_TabEnvironments"];
        public RibbonTab PresentationRbnTab_TabManage => PresentationRibbon.RibbonTabs["id_TabManage"];
        public RibbonTab PresentationRbnTab_TabReturn => PresentationRibbon.RibbonTabs["id_TabReturn"];
        public RibbonTab PresentationRbnTab_TabTools => PresentationRibbon.RibbonTabs["id_TabTools"];
        public RibbonTab PresentationRbnTab_TabVault => PresentationRibbon.RibbonTabs["id_TabVault"];
        public RibbonTab PresentationRbnTab_TabVault_Upgrade => PresentationRibbon.RibbonTabs["id_TabVault_Upgrade"];
        public RibbonTab PresentationRbnTab_TabView => PresentationRibbon.RibbonTabs["id_TabView"];

        #endregion PresentationRad

        #region UnknownDocumentRad

        /// <summary>
        /// Unknown-document tabs resolve through UnknownDocumentRibbon. The three EngineersNotebook
        /// ids and id_TabCustomView appear nowhere else in the class.
        /// </summary>
        public RibbonTab UnknownDocumentRbnTab_AddInsTab => UnknownDocumentRibbon.RibbonTabs["id_AddInsTab"];
        public RibbonTab UnknownDocumentRbnTab_GetStarted => UnknownDocumentRibbon.RibbonTabs["id_GetStarted"];
        public RibbonTab UnknownDocumentRbnTab_TabCustomView => UnknownDocumentRibbon.RibbonTabs["id_TabCustomView"];

        public RibbonTab UnknownDocumentRbnTab_TabEngineersNotebook =>
            UnknownDocumentRibbon.RibbonTabs["id_TabEngineersNotebook"];

        public RibbonTab UnknownDocumentRbnTab_TabEngineersNotebookTools =>
            UnknownDocumentRibbon.RibbonTabs["id_TabEngineersNotebookTools"];

        public RibbonTab UnknownDocumentRbnTab_TabEngineersNotebookView =>
            UnknownDocumentRibbon.RibbonTabs["id_TabEngineersNotebookView"];

        public RibbonTab UnknownDocumentRbnTab_TabVault => UnknownDocumentRibbon.RibbonTabs["id_TabVault"];

        public RibbonTab UnknownDocumentRbnTab_TabVault_Upgrade =>
            UnknownDocumentRibbon.RibbonTabs["id_TabVault_Upgrade"];

        #endregion UnknownDocumentRad

        #region ZeroDocRad

        /// <summary>
        /// ZeroDoc tabs resolve through ZeroDocRibbon. This is the smallest region, with five
        /// properties, and every id in it also appears under the Assembly ribbon.
        /// </summary>
        public RibbonTab ZeroDocRbnTab_AddInsTab => ZeroDocRibbon.RibbonTabs["id_AddInsTab"];
        public RibbonTab ZeroDocRbnTab_GetStarted => ZeroDocRibbon.RibbonTabs["id_GetStarted"];
        public RibbonTab ZeroDocRbnTab_TabTools => ZeroDocRibbon.RibbonTabs["id_TabTools"];
        public RibbonTab ZeroDocRbnTab_TabVault => ZeroDocRibbon.RibbonTabs["id_TabVault"];
        public RibbonTab ZeroDocRbnTab_TabVault_Upgrade => ZeroDocRibbon.RibbonTabs["id_TabVault_Upgrade"];

        #endregion ZeroDocRad
    }
}
