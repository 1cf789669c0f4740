/*
 * Exposes a fixed set of named icons as static BitmapSource properties, each loaded on first read
 * and then kept. Every property follows one pattern: a private static field starts out null, and
 * the getter asks IconFunctions.GetImage for the image under a lowercase, underscore-separated
 * key. It casts the result to BitmapSource, stores it in the field and returns it. Later reads
 * return the stored instance without calling GetImage again, once a load has produced a non-null
 * result. Properties are independent of each other, and reading one never loads or touches
 * another.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Resources;

namespace Selvorio.Resources.Common
{
    /// <summary>
    /// Being static, the class has no instances, and all of its state lives in the backing fields
    /// below. The runtime sets those fields to null before any getter runs. No member clears or
    /// replaces a cached icon, so once a field holds an image it keeps it for the life of the
    /// application domain. Every caller of that property receives the same object.
    /// </summary>
    public static class Icons
    {
        /// <summary>
        /// Tracing the first read of Accept: iAccept is null, so GetImage("accept") runs, its
        /// result is cast to BitmapSource, stored in iAccept and returned. A second read finds
        /// iAccept non-null and returns it at once. If GetImage returns null, the cast yields null
        /// and the field stays null, so the next read calls GetImage again. If GetImage throws, or
        /// returns an object that is not a BitmapSource (the explicit cast then throws
        /// InvalidCastException), the assignment never happens. Nothing is cached and the exception
        /// reaches the caller.
        /// </summary>
        static BitmapSource iAccept; public static BitmapSource Accept { get { if (iAccept == null) { iAccept = (BitmapSource)IconFunctions.GetImage("accept"); } return iAccept; } }
        /// <summary>
        /// The key string is the only link between a property and its image. It is a plain literal
        /// that nothing checks at compile time. A misspelt key therefore shows up only when the
        /// property is first read, in whatever way GetImage deals with an unknown name.
        /// </summary>
        static BitmapSource iAdd; public static BitmapSource Add { get { if (iAdd == null) { iAdd = (BitmapSource)IconFunctions.GetImage("add"); } return iAdd; } }
        /// <summary>
        /// Only this getter assigns iAnchor, because the field is private and the class is not
        /// partial. On the cached path, the null test and the return therefore see the same
        /// reference when called from a single thread.
        /// </summary>
        static BitmapSource iAnchor; public static BitmapSource Anchor { get { if (iAnchor == null) { iAnchor = (BitmapSource)IconFunctions.GetImage("anchor"); } return iAnchor; } }
        /// <summary>
        /// Because System.Windows is imported, this property's name matches the WPF type
        /// System.Windows.Application. Inside this class the simple name Application binds to this
        /// static property first. Any code added here that needs the WPF Application type must
        /// write it out as System.Windows.Application.
        /// </summary>
        static BitmapSource iApplication; public static BitmapSource Application { get { if (iApplication == null) { iApplication = (BitmapSource)IconFunctions.GetImage("application"); } return iApplication; } }
        /// <summary>
        /// Application and the application_* entries below use separate fields and separate keys.
        /// Reading ApplicationAdd loads only "application_add" and leaves iApplication null until
        /// Application itself is read.
        /// </summary>
        static BitmapSource iApplicationAdd; public static BitmapSource ApplicationAdd { get { if (iApplicationAdd == null) { iApplicationAdd = (BitmapSource)IconFunctions.GetImage("application_add"); } return iApplicationAdd; } }
        static BitmapSource iApplicationCascade; public static BitmapSource ApplicationCascade { get { if (iApplicationCascade == null) { iApplicationCascade = (BitmapSource)IconFunctions.GetImage("application_cascade"); } return iApplicationCascade; } }
        static BitmapSource iApplicationDouble; public static BitmapSource ApplicationDouble { get { if (iApplicationDouble == null) { iApplicationDouble = (BitmapSource)IconFunctions.GetImage("application_double"); } return iApplicationDouble; } }
        static BitmapSource iApplicationFormEdit; public static BitmapSource ApplicationFormEdit { get { if (iApplicationFormEdit == null) { iApplicationFormEdit = (BitmapSource)IconFunctions.GetImage("application_form_edit"); } return iApplicationFormEdit; } }
        static BitmapSource iApplicationFormMagnify; public static BitmapSource ApplicationFormMagnify { get { if (iApplicationFormMagnify == null) { iApplicationFormMagnify = (BitmapSource)IconFunctions.GetImage("application_form_magnify"); } return iApplicationFormMagnify; } }
        static BitmapSource iApplicationLink; public static BitmapSource ApplicationLink { get { if (iApplicationLink == null) { iApplicationLink = (BitmapSource)IconFunctions.GetImage("application_link"); } return iApplicationLink; } }
        static BitmapSource iApplicationTileHorizontal; public static BitmapSource ApplicationTileHorizontal { get { if (iApplicationTileHorizontal == null) { iApplicationTileHorizontal = (BitmapSource)IconFunctions.GetImage("application_tile_horizontal"); } return iApplicationTileHorizontal; } }
        static BitmapSource iApplicationTileVertical; public static BitmapSource ApplicationTileVertical { get { if (iApplicationTileVertical == null) { iApplicationTileVertical = (BitmapSource)IconFunctions.GetImage("application_tile_vertical"); } return iApplicationTileVertical; } }
        /// <summary>
        /// Each key maps to its property name by capitalising each underscore-separated part and
        /// joining the parts, so application_xp_terminal becomes ApplicationXpTerminal. The mapping
        /// is only a naming habit, because the getter passes the literal to GetImage. Renaming the
        /// property does not change which image it loads.
        /// </summary>
        static BitmapSource iApplicationXpTerminal; public static BitmapSource ApplicationXpTerminal { get { if (iApplicationXpTerminal == null) { iApplicationXpTerminal = (BitmapSource)IconFunctions.GetImage("application_xp_terminal"); } return iApplicationXpTerminal; } }
        static BitmapSource iArrowDivide; public static BitmapSource ArrowDivide { get { if (iArrowDivide == null) { iArrowDivide = (BitmapSource)IconFunctions.GetImage("arrow_divide"); } return iArrowDivide; } }
        /// <summary>
        /// ArrowDown, ArrowLeft, ArrowRight and ArrowUp are four unrelated entries. Nothing here
        /// rotates or reuses one image for another, so each direction costs its own GetImage call
        /// the first time it is read.
        /// </summary>
        static BitmapSource iArrowDown; public static BitmapSource ArrowDown { get { if (iArrowDown == null) { iArrowDown = (BitmapSource)IconFunctions.GetImage("arrow_down"); } return iArrowDown; } }
        static BitmapSource iArrowIn; public static BitmapSource ArrowIn { get { if (iArrowIn == null) { iArrowIn = (BitmapSource)IconFunctions.GetImage("arrow_in"); } return iArrowIn; } }
        /// <summary>
        /// In this key, inout is a single word, which is why the property is ArrowInout and not
        /// ArrowInOut. If the property is renamed for style, the literal must stay "arrow_inout"
        /// for the same image to load.
        /// </summary>
        static BitmapSource iArrowInout; public static BitmapSource ArrowInout { get { if (iArrowInout == null) { iArrowInout = (BitmapSource)IconFunctions.GetImage("arrow_inout"); } return iArrowInout; } }
        static BitmapSource iArrowLeft; public static BitmapSource ArrowLeft { get { if (iArrowLeft == null) { iArrowLeft = (BitmapSource)IconFunctions.GetImage("arrow_left"); } return iArrowLeft; } }
        static BitmapSource iArrowMerge; public static BitmapSource ArrowMerge { get { if (iArrowMerge == null) { iArrowMerge = (BitmapSource)IconFunctions.GetImage("arrow_merge"); } return iArrowMerge; } }
        static BitmapSource iArrowOut; public static BitmapSource ArrowOut { get { if (iArrowOut == null) { iArrowOut = (BitmapSource)IconFunctions.GetImage("arrow_out"); } return iArrowOut; } }
        /// <summary>
        /// ArrowRedo and ArrowUndo share no state. A caller that shows both pays for two loads, and
        /// each result is kept in its own field.
        /// </summary>
        static BitmapSource iArrowRedo; public static BitmapSource ArrowRedo { get { if (iArrowRedo == null) { iArrowRedo = (BitmapSource)IconFunctions.GetImage("arrow_redo"); } return iArrowRedo; } }
        static BitmapSource iArrowRefresh; public static BitmapSource ArrowRefresh { get { if (iArrowRefresh == null) { iArrowRefresh = (BitmapSource)IconFunctions.GetImage("arrow_refresh"); } return iArrowRefresh; } }
        static BitmapSource iArrowRight; public static BitmapSource ArrowRight { get { if (iArrowRight == null) { iArrowRight = (BitmapSource)IconFunctions.GetImage("arrow_right"); } return iArrowRight; } }
        static BitmapSource iArrowSwitch; public static BitmapSource ArrowSwitch { get { if (iArrowSwitch == null) { iArrowSwitch = (BitmapSource)IconFunctions.GetImage("arrow_switch"); } return iArrowSwitch; } }
        static BitmapSource iArrowUndo; public static BitmapSource ArrowUndo { get { if (iArrowUndo == null) { iArrowUndo = (BitmapSource)IconFunctions.GetImage("arrow_undo"); } return iArrowUndo; } }
        static BitmapSource iArrowUp; public static BitmapSource ArrowUp { get { if (iArrowUp == null) { iArrowUp = (BitmapSource)IconFunctions.GetImage("arrow_up"); } return iArrowUp; } }
        /// <summary>
        /// The colour in asterisk_orange is part of the key, not a parameter. This class has no way
        /// to ask for the same shape in another colour except by adding another entry with its own
        /// key.
        /// </summary>
        static BitmapSource iAsteriskOrange; public static BitmapSource AsteriskOrange { get { if (iAsteriskOrange == null) { iAsteriskOrange = (BitmapSource)IconFunctions.GetImage("asterisk_orange"); } return iAsteriskOrange; } }
        static BitmapSource iBookNext; public static BitmapSource BookNext { get { if (iBookNext == null) { iBookNext = (BitmapSource)IconFunctions.GetImage("book_next"); } return iBookNext; } }
        static BitmapSource iBookOpen; public static BitmapSource BookOpen { get { if (iBookOpen == null) { iBookOpen = (BitmapSource)IconFunctions.GetImage("book_open"); } return iBookOpen; } }
        /// <summary>
        /// Brick and Bricks differ only by a trailing s in both key and name, yet each has its own
        /// field. Each load is independent, so both images can be cached side by side, and reading
        /// one leaves the other null.
        /// </summary>
        static BitmapSource iBrick; public static BitmapSource Brick { get { if (iBrick == null) { iBrick = (BitmapSource)IconFunctions.GetImage("brick"); } return iBrick; } }
        static BitmapSource iBricks; public static BitmapSource Bricks { get { if (iBricks == null) { iBricks = (BitmapSource)IconFunctions.GetImage("bricks"); } return iBricks; } }
        static BitmapSource iBug; public static BitmapSource Bug { get { if (iBug == null) { iBug = (BitmapSource)IconFunctions.GetImage("bug"); } return iBug; } }
        static BitmapSource iBugGo; public static BitmapSource BugGo { get { if (iBugGo == null) { iBugGo = (BitmapSource)IconFunctions.GetImage("bug_go"); } return iBugGo; } }
        static BitmapSource iBuildingDelete; public static BitmapSource BuildingDelete { get { if (iBuildingDelete == null) { iBuildingDelete = (BitmapSource)IconFunctions.GetImage("building_delete"); } return iBuildingDelete; } }
        static BitmapSource iBulletAdd; public static BitmapSource BulletAdd { get { if (iBulletAdd == null) { iBulletAdd = (BitmapSource)IconFunctions.GetImage("bullet_add"); } return iBulletAdd; } }
        /// <summary>
        /// The bullet_* entries form a run of colour and state variants, and each colour is its own
        /// key and field. Adding another colour means adding another field-and-property pair with
        /// its own literal, not passing a colour to an existing getter.
        /// </summary>
        static BitmapSource iBulletBlack; public static BitmapSource BulletBlack { get { if (iBulletBlack == null) { iBulletBlack = (BitmapSource)IconFunctions.GetImage("bullet_black"); } return iBulletBlack; } }
        static BitmapSource iBulletBlue; public static BitmapSource BulletBlue { get { if (iBulletBlue == null) { iBulletBlue = (BitmapSource)IconFunctions.GetImage("bullet_blue"); } return iBulletBlue; } }
        static BitmapSource iBulletError; public static BitmapSource BulletError { get { if (iBulletError == null) { iBulletError = (BitmapSource)IconFunctions.GetImage("bullet_error"); } return iBulletError; } }
        static BitmapSource iBulletGo; public static BitmapSource BulletGo { get { if (iBulletGo == null) { iBulletGo = (BitmapSource)IconFunctions.GetImage("bullet_go"); } return iBulletGo; } }
        static BitmapSource iBulletGreen; public static BitmapSource BulletGreen { get { if (iBulletGreen == null) { iBulletGreen = (BitmapSource)IconFunctions.GetImage("bullet_green"); } return iBulletGreen; } }
        static BitmapSource iBulletOrange; public static BitmapSource BulletOrange { get { if (iBulletOrange == null) { iBulletOrange = (BitmapSource)IconFunctions.GetImage("bullet_orange"); } return iBulletOrange; } }
        static BitmapSource iBulletPink; public static BitmapSource BulletPink { get { if (iBulletPink == null) { iBulletPink = (BitmapSource)IconFunctions.GetImage("bullet_pink"); } return iBulletPink; } }
        static BitmapSource iBulletPurple; public static BitmapSource BulletPurple { get { if (iBulletPurple == null) { iBulletPurple = (BitmapSource)IconFunctions.GetImage("bullet_purple"); } return iBulletPurple; } }
        static BitmapSource iBulletRed; public static BitmapSource BulletRed { get { if (iBulletRed == null) { iBulletRed = (BitmapSource)IconFunctions.GetImage("bullet_red"); } return iBulletRed; } }
        /// <summary>
        /// BulletToggleMinus and BulletTogglePlus are separate cached images. A caller that
        /// switches between them on each state change gets the same two instances back every time.
        /// After the first read of each there is no further load.
        /// </summary>
        static BitmapSource iBulletToggleMinus; public static BitmapSource BulletToggleMinus { get { if (iBulletToggleMinus == null) { iBulletToggleMinus = (BitmapSource)IconFunctions.GetImage("bullet_toggle_minus"); } return iBulletToggleMinus; } }
        static BitmapSource iBulletTogglePlus; public static BitmapSource BulletTogglePlus { get { if (iBulletTogglePlus == null) { iBulletTogglePlus = (BitmapSource)IconFunctions.GetImage("bullet_toggle_plus"); } return iBulletTogglePlus; } }
        static BitmapSource iBulletYellow; public static BitmapSource BulletYellow { get { if (iBulletYellow == null) { iBulletYellow = (BitmapSource)IconFunctions.GetImage("bullet_yellow"); } return iBulletYellow; } }
        /// <summary>
        /// A property that is never read never calls GetImage. An entry whose key has no matching
        /// image only causes trouble in code paths that actually read that property, and it can go
        /// unnoticed elsewhere.
        /// </summary>
        static BitmapSource iCalculator; public static BitmapSource Calculator { get { if (iCalculator == null) { iCalculator = (BitmapSource)IconFunctions.GetImage("calculator"); } return iCalculator; } }
        static BitmapSource iCalendar; public static BitmapSource Calendar { get { if (iCalendar == null) { iCalendar = (BitmapSource)IconFunctions.GetImage("calendar"); } return iCalendar; } }
        static BitmapSource iCalendarViewDay; public static BitmapSource CalendarViewDay { get { if (iCalendarViewDay == null) { iCalendarViewDay = (BitmapSource)IconFunctions.GetImage("calendar_view_day"); } return iCalendarViewDay; } }
        static BitmapSource iCancel; public static BitmapSource Cancel { get { if (iCancel == null) { iCancel = (BitmapSource)IconFunctions.GetImage("cancel"); } return iCancel; } }
        static BitmapSource iChartCurve; public static BitmapSource ChartCurve { get { if (iChartCurve == null) { iChartCurve = (BitmapSource)IconFunctions.GetImage("chart_curve"); } return iChartCurve; } }
        static BitmapSource iChartOrganisation; public static BitmapSource ChartOrganisation { get { if (iChartOrganisation == null) { iChartOrganisation = (BitmapSource)IconFunctions.GetImage("chart_organisation"); } return iChartOrganisation; } }
        static BitmapSource iChartPie; public static BitmapSource ChartPie { get { if (iChartPie == null) { iChartPie = (BitmapSource)IconFunctions.GetImage("chart_pie"); } return iChartPie; } }
        static BitmapSource iClockEdit; public static BitmapSource ClockEdit { get { if (iClockEdit == null) { iClockEdit = (BitmapSource)IconFunctions.GetImage("clock_edit"); } return iClockEdit; } }
        static BitmapSource iClockGo; public static BitmapSource ClockGo { get { if (iClockGo == null) { iClockGo = (BitmapSource)IconFunctions.GetImage("clock_go"); } return iClockGo; } }
        /// <summary>
        /// The cached object handed to one caller is the very object every other caller of Cog
        /// receives. Any change a caller makes to it, where the object allows change, is seen by
        /// all later readers.
        /// </summary>
        static BitmapSource iCog; public static BitmapSource Cog { get { if (iCog == null) { iCog = (BitmapSource)IconFunctions.GetImage("cog"); } return iCog; } }
        static BitmapSource iColorSwatch; public static BitmapSource ColorSwatch { get { if (iColorSwatch == null) { iColorSwatch = (BitmapSource)IconFunctions.GetImage("color_swatch"); } return iColorSwatch; } }
        static BitmapSource iComment; public static BitmapSource Comment { get { if (iComment == null) { iComment = (BitmapSource)IconFunctions.GetImage("comment"); } return iComment; } }
        static BitmapSource iConnect; public static BitmapSource Connect { get { if (iConnect == null) { iConnect = (BitmapSource)IconFunctions.GetImage("connect"); } return iConnect; } }
        static BitmapSource iContrast; public static BitmapSource Contrast { get { if (iContrast == null) { iContrast = (BitmapSource)IconFunctions.GetImage("contrast"); } return iContrast; } }
        /// <summary>
        /// ControlPause and ControlPauseBlue load from distinct keys, control_pause and
        /// control_pause_blue. The _blue suffix is part of the key, so the blue variant is loaded
        /// in its own right. It does not depend on ControlPause having been read.
        /// </summary>
        static BitmapSource iControlPause; public static BitmapSource ControlPause { get { if (iControlPause == null) { iControlPause = (BitmapSource)IconFunctions.GetImage("control_pause"); } return iControlPause; } }
        static BitmapSource iControlPauseBlue; public static BitmapSource ControlPauseBlue { get { if (iControlPauseBlue == null) { iControlPauseBlue = (BitmapSource)IconFunctions.GetImage("control_pause_blue"); } return iControlPauseBlue; } }
        static BitmapSource iControlPlay; public static BitmapSource ControlPlay { get { if (iControlPlay == null) { iControlPlay = (BitmapSource)IconFunctions.GetImage("control_play"); } return iControlPlay; } }
        static BitmapSource iControlPlayBlue; public static BitmapSource ControlPlayBlue { get { if (iControlPlayBlue == null) { iControlPlayBlue = (BitmapSource)IconFunctions.GetImage("control_play_blue"); } return iControlPlayBlue; } }
        static BitmapSource iControlRepeatBlue; public static BitmapSource ControlRepeatBlue { get { if (iControlRepeatBlue == null) { iControlRepeatBlue = (BitmapSource)IconFunctions.GetImage("control_repeat_blue"); } return iControlRepeatBlue; } }
        static BitmapSource iControlRewind; public static BitmapSource ControlRewind { get { if (iControlRewind == null) { iControlRewind = (BitmapSource)IconFunctions.GetImage("control_rewind"); } return iControlRewind; } }
        static BitmapSource iCross; public static BitmapSource Cross { get { if (iCross == null) { iCross = (BitmapSource)IconFunctions.GetImage("cross"); } return iCross; } }
        static BitmapSource iCut; public static BitmapSource Cut { get { if (iCut == null) { iCut = (BitmapSource)IconFunctions.GetImage("cut"); } return iCut; } }
        /// <summary>
        /// The database_* keys share a prefix with "database" but are looked up as whole strings.
        /// GetImage receives "database_add" exactly as written, and this code does not split it
        /// into a base icon and an overlay.
        /// </summary>
        static BitmapSource iDatabase; public static BitmapSource Database { get { if (iDatabase == null) { iDatabase = (BitmapSource)IconFunctions.GetImage("database"); } return iDatabase; } }
        static BitmapSource iDatabaseAdd; public static BitmapSource DatabaseAdd { get { if (iDatabaseAdd == null) { iDatabaseAdd = (BitmapSource)IconFunctions.GetImage("database_add"); } return iDatabaseAdd; } }
        static BitmapSource iDatabaseGo; public static BitmapSource DatabaseGo { get { if (iDatabaseGo == null) { iDatabaseGo = (BitmapSource)IconFunctions.GetImage("database_go"); } return iDatabaseGo; } }
        static BitmapSource iDatabaseTable; public static BitmapSource DatabaseTable { get { if (iDatabaseTable == null) { iDatabaseTable = (BitmapSource)IconFunctions.GetImage("database_table"); } return iDatabaseTable; } }
        static BitmapSource iDelete; public static BitmapSource Delete { get { if (iDelete == null) { iDelete = (BitmapSource)IconFunctions.GetImage("delete"); } return iDelete; } }
        static BitmapSource iDisconnect; public static BitmapSource Disconnect { get { if (iDisconnect == null) { iDisconnect = (BitmapSource)IconFunctions.GetImage("disconnect"); } return iDisconnect; } }
        /// <summary>
        /// Disk and DiskMultiple are unrelated to each other apart from their key prefix. Each has
        /// its own null check, so the first read of either one triggers exactly one GetImage call
        /// for that key alone.
        /// </summary>
        static BitmapSource iDisk; public static BitmapSource Disk { get { if (iDisk == null) { iDisk = (BitmapSource)IconFunctions.GetImage("disk"); } return iDisk; } }
        static BitmapSource iDiskMultiple; public static BitmapSource DiskMultiple { get { if (iDiskMultiple == null) { iDiskMultiple = (BitmapSource)IconFunctions.GetImage("disk_multiple"); } return iDiskMultiple; } }
        static BitmapSource iEmail; public static BitmapSource Email { get { if (iEmail == null) { iEmail = (BitmapSource)IconFunctions.GetImage("email"); } return iEmail; } }
        static BitmapSource iEmailGo; public static BitmapSource EmailGo { get { if (iEmailGo == null) { iEmailGo = (BitmapSource)IconFunctions.GetImage("email_go"); } return iEmailGo; } }
        /// <summary>
        /// Error here is a static BitmapSource property, not an exception type. Inside this class
        /// the simple name Error refers to this property, and ErrorGo and BulletError are separate
        /// entries with their own keys.
        /// </summary>
        static BitmapSource iError; public static BitmapSource Error { get { if (iError == null) { iError = (BitmapSource)IconFunctions.GetImage("error"); } return iError; } }
        static BitmapSource iErrorGo; public static BitmapSource ErrorGo { get { if (iErrorGo == null) { iErrorGo = (BitmapSource)IconFunctions.GetImage("error_go"); } return iErrorGo; } }
        static BitmapSource iExclamation; public static BitmapSource Exclamation { get { if (iExclamation == null) { iExclamation = (BitmapSource)IconFunctions.GetImage("exclamation"); } return iExclamation; } }
        static BitmapSource iEye; public static BitmapSource Eye { get { if (iEye == null) { iEye = (BitmapSource)IconFunctions.GetImage("eye"); } return iEye; } }
        static BitmapSource iFeed; public static BitmapSource Feed { get { if (iFeed == null) { iFeed = (BitmapSource)IconFunctions.GetImage("feed"); } return iFeed; } }
        static BitmapSource iFind; public static BitmapSource Find { get { if (iFind == null) { iFind = (BitmapSource)IconFunctions.GetImage("find"); } return iFind; } }
        /// <summary>
        /// The folder and folder_* entries each keep their own cached image. Reading FolderEdit,
        /// FolderExplore, FolderPage or FolderTable leaves iFolder untouched until Folder is read.
        /// </summary>
        static BitmapSource iFolder; public static BitmapSource Folder { get { if (iFolder == null) { iFolder = (BitmapSource)IconFunctions.GetImage("folder"); } return iFolder; } }
        static BitmapSource iFolderEdit; public static BitmapSource FolderEdit { get { if (iFolderEdit == null) { iFolderEdit = (BitmapSource)IconFunctions.GetImage("folder_edit"); } return iFolderEdit; } }
        static BitmapSource iFolderExplore; public static BitmapSource FolderExplore { get { if (iFolderExplore == null) { iFolderExplore = (BitmapSource)IconFunctions.GetImage("folder_explore"); } return iFolderExplore; } }
        static BitmapSource iFolderPage; public static BitmapSource FolderPage { get { if (iFolderPage == null) { iFolderPage = (BitmapSource)IconFunctions.GetImage("folder_page"); } return iFolderPage; } }
        static BitmapSource iFolderTable; public static BitmapSource FolderTable { get { if (iFolderTable == null) { iFolderTable = (BitmapSource)IconFunctions.GetImage("folder_table"); } return iFolderTable; } }
        static BitmapSource iGroupGo; public static BitmapSource GroupGo { get { if (iGroupGo == null) { iGroupGo = (BitmapSource)IconFunctions.GetImage("group_go"); } return iGroupGo; } }
        static BitmapSource iHelp; public static BitmapSource Help { get { if (iHelp == null) { iHelp = (BitmapSource)IconFunctions.GetImage("help"); } return iHelp; } }
        static BitmapSource iHourglass; public static BitmapSource Hourglass { get { if (iHourglass == null) { iHourglass = (BitmapSource)IconFunctions.GetImage("hourglass"); } return iHourglass; } }
        static BitmapSource iInformation; public static BitmapSource Information { get { if (iInformation == null) { iInformation = (BitmapSource)IconFunctions.GetImage("information"); } return iInformation; } }
        /// <summary>
        /// Lightbulb and LightbulbOff hold two states as two keys and two cached images. A caller
        /// toggling between them swaps references and never triggers a reload after both have been
        /// read once.
        /// </summary>
        static BitmapSource iLightbulb; public static BitmapSource Lightbulb { get { if (iLightbulb == null) { iLightbulb = (BitmapSource)IconFunctions.GetImage("lightbulb"); } return iLightbulb; } }
        static BitmapSource iLightbulbOff; public static BitmapSource LightbulbOff { get { if (iLightbulbOff == null) { iLightbulbOff = (BitmapSource)IconFunctions.GetImage("lightbulb_off"); } return iLightbulbOff; } }
        static BitmapSource iLightning; public static BitmapSource Lightning { get { if (iLightning == null) { iLightning = (BitmapSource)IconFunctions.GetImage("lightning"); } return iLightning; } }
        static BitmapSource iLink; public static BitmapSource Link { get { if (iLink == null) { iLink = (BitmapSource)IconFunctions.GetImage("link"); } return iLink; } }
        static BitmapSource iLock; public static BitmapSource Lock { get { if (iLock == null) { iLock = (BitmapSource)IconFunctions.GetImage("lock"); } return iLock; } }
        static BitmapSource iLockBreak; public static BitmapSource LockBreak { get { if (iLockBreak == null) { iLockBreak = (BitmapSource)IconFunctions.GetImage("lock_break"); } return iLockBreak; } }
        /// <summary>
        /// Magnifier and Find are separate keys even if they resolve to similar pictures. The class
        /// never points one property at another's field, so every entry makes its own call to
        /// GetImage.
        /// </summary>
        static BitmapSource iMagnifier; public static BitmapSource Magnifier { get { if (iMagnifier == null) { iMagnifier = (BitmapSource)IconFunctions.GetImage("magnifier"); } return iMagnifier; } }
        static BitmapSource iMonitor; public static BitmapSource Monitor { get { if (iMonitor == null) { iMonitor = (BitmapSource)IconFunctions.GetImage("monitor"); } return iMonitor; } }
        /// <summary>
        /// Page, the page_* variants and the page_white_* variants are all separate entries.
        /// PageWhite and PageWhiteCopy share a key prefix and nothing else, and loading the longer
        /// key does not load the shorter one.
        /// </summary>
        static BitmapSource iPage; public static BitmapSource Page { get { if (iPage == null) { iPage = (BitmapSource)IconFunctions.GetImage("page"); } return iPage; } }
        static BitmapSource iPageAdd; public static BitmapSource PageAdd { get { if (iPageAdd == null) { iPageAdd = (BitmapSource)IconFunctions.GetImage("page_add"); } return iPageAdd; } }
        static BitmapSource iPageCopy; public static BitmapSource PageCopy { get { if (iPageCopy == null) { iPageCopy = (BitmapSource)IconFunctions.GetImage("page_copy"); } return iPageCopy; } }
        static BitmapSource iPageDelete; public static BitmapSource PageDelete { get { if (iPageDelete == null) { iPageDelete = (BitmapSource)IconFunctions.GetImage("page_delete"); } return iPageDelete; } }
        static BitmapSource iPagePaste; public static BitmapSource PagePaste { get { if (iPagePaste == null) { iPagePaste = (BitmapSource)IconFunctions.GetImage("page_paste"); } return iPagePaste; } }
        static BitmapSource iPageSave; public static BitmapSource PageSave { get { if (iPageSave == null) { iPageSave = (BitmapSource)IconFunctions.GetImage("page_save"); } return iPageSave; } }
        static BitmapSource iPageWhite; public static BitmapSource PageWhite { get { if (iPageWhite == null) { iPageWhite = (BitmapSource)IconFunctions.GetImage("page_white"); } return iPageWhite; } }
        static BitmapSource iPageWhiteCopy; public static BitmapSource PageWhiteCopy { get { if (iPageWhiteCopy == null) { iPageWhiteCopy = (BitmapSource)IconFunctions.GetImage("page_white_copy"); } return iPageWhiteCopy; } }
        static BitmapSource iPageWhiteStack; public static BitmapSource PageWhiteStack { get { if (iPageWhiteStack == null) { iPageWhiteStack = (BitmapSource)IconFunctions.GetImage("page_white_stack"); } return iPageWhiteStack; } }
        static BitmapSource iPageWhiteText; public static BitmapSource PageWhiteText { get { if (iPageWhiteText == null) { iPageWhiteText = (BitmapSource)IconFunctions.GetImage("page_white_text"); } return iPageWhiteText; } }
        static BitmapSource iPastePlain; public static BitmapSource PastePlain { get { if (iPastePlain == null) { iPastePlain = (BitmapSource)IconFunctions.GetImage("paste_plain"); } return iPastePlain; } }
        static BitmapSource iPencil; public static BitmapSource Pencil { get { if (iPencil == null) { iPencil = (BitmapSource)IconFunctions.GetImage("pencil"); } return iPencil; } }
        static BitmapSource iPencilGo; public static BitmapSource PencilGo { get { if (iPencilGo == null) { iPencilGo = (BitmapSource)IconFunctions.GetImage("pencil_go"); } return iPencilGo; } }
        static BitmapSource iReport; public static BitmapSource Report { get { if (iReport == null) { iReport = (BitmapSource)IconFunctions.GetImage("report"); } return iReport; } }
        static BitmapSource iReportAdd; public static BitmapSource ReportAdd { get { if (iReportAdd == null) { iReportAdd = (BitmapSource)IconFunctions.GetImage("report_add"); } return iReportAdd; } }
        static BitmapSource iReportMagnify; public static BitmapSource ReportMagnify { get { if (iReportMagnify == null) { iReportMagnify = (BitmapSource)IconFunctions.GetImage("report_magnify"); } return iReportMagnify; } }
        /// <summary>
        /// Here resultset is a single key word, hence ResultsetNext and not ResultSetNext. The
        /// literal, not the casing of the name, is what GetImage receives.
        /// </summary>
        static BitmapSource iResultsetNext; public static BitmapSource ResultsetNext { get { if (iResultsetNext == null) { iResultsetNext = (BitmapSource)IconFunctions.GetImage("resultset_next"); } return iResultsetNext; } }
        static BitmapSource iScript; public static BitmapSource Script { get { if (iScript == null) { iScript = (BitmapSource)IconFunctions.GetImage("script"); } return iScript; } }
        static BitmapSource iScriptGear; public static BitmapSource ScriptGear { get { if (iScriptGear == null) { iScriptGear = (BitmapSource)IconFunctions.GetImage("script_gear"); } return iScriptGear; } }
        static BitmapSource iShapeFlipHorizontal; public static BitmapSource ShapeFlipHorizontal { get { if (iShapeFlipHorizontal == null) { iShapeFlipHorizontal = (BitmapSource)IconFunctions.GetImage("shape_flip_horizontal"); } return iShapeFlipHorizontal; } }
        static BitmapSource iShapeMoveFront; public static BitmapSource ShapeMoveFront { get { if (iShapeMoveFront == null) { iShapeMoveFront = (BitmapSource)IconFunctions.GetImage("shape_move_front"); } return iShapeMoveFront; } }
        static BitmapSource iShield; public static BitmapSource Shield { get { if (iShield == null) { iShield = (BitmapSource)IconFunctions.GetImage("shield"); } return iShield; } }
        static BitmapSource iSitemapColor; public static BitmapSource SitemapColor { get { if (iSitemapColor == null) { iSitemapColor = (BitmapSource)IconFunctions.GetImage("sitemap_color"); } return iSitemapColor; } }
        static BitmapSource iStar; public static BitmapSource Star { get { if (iStar == null) { iStar = (BitmapSource)IconFunctions.GetImage("star"); } return iStar; } }
        static BitmapSource iStop; public static BitmapSource Stop { get { if (iStop == null) { iStop = (BitmapSource)IconFunctions.GetImage("stop"); } return iStop; } }
        static BitmapSource iTable; public static BitmapSource Table { get { if (iTable == null) { iTable = (BitmapSource)IconFunctions.GetImage("table"); } return iTable; } }
        static BitmapSource iTagRed; public static BitmapSource TagRed { get { if (iTagRed == null) { iTagRed = (BitmapSource)IconFunctions.GetImage("tag_red"); } return iTagRed; } }
        static BitmapSource iTextListNumbers; public static BitmapSource TextListNumbers { get { if (iTextListNumbers == null) { iTextListNumbers = (BitmapSource)IconFunctions.GetImage("text_list_numbers"); } return iTextListNumbers; } }
        static BitmapSource iTextReplace; public static BitmapSource TextReplace { get { if (iTextReplace == null) { iTextReplace = (BitmapSource)IconFunctions.GetImage("text_replace"); } return iTextReplace; } }
        static BitmapSource iTick; public static BitmapSource Tick { get { if (iTick == null) { iTick = (BitmapSource)IconFunctions.GetImage("tick"); } return iTick; } }
        static BitmapSource iTransmit; public static BitmapSource Transmit { get { if (iTransmit == null) { iTransmit = (BitmapSource)IconFunctions.GetImage("transmit"); } return iTransmit; } }
        /// <summary>
        /// The key part 2 becomes the trailing digit in Twitter2, and the underscore before it is
        /// dropped. The property name alone therefore does not show that the key is "twitter_2" and
        /// not "twitter2".
        /// </summary>
        static BitmapSource iTwitter2; public static BitmapSource Twitter2 { get { if (iTwitter2 == null) { iTwitter2 = (BitmapSource)IconFunctions.GetImage("twitter_2"); } return iTwitter2; } }
        static BitmapSource iUserAdd; public static BitmapSource UserAdd { get { if (iUserAdd == null) { iUserAdd = (BitmapSource)IconFunctions.GetImage("user_add"); } return iUserAdd; } }
        static BitmapSource iUserDelete; public static BitmapSource UserDelete { get { if (iUserDelete == null) { iUserDelete = (BitmapSource)IconFunctions.GetImage("user_delete"); } return iUserDelete; } }
        static BitmapSource iWebcam; public static BitmapSource Webcam { get { if (iWebcam == null) { iWebcam = (BitmapSource)IconFunctions.GetImage("webcam"); } return iWebcam; } }
        static BitmapSource iWorld; public static BitmapSource World { get { if (iWorld == null) { iWorld = (BitmapSource)IconFunctions.GetImage("world"); } return iWorld; } }
        static BitmapSource iWorldGo; public static BitmapSource WorldGo { get { if (iWorldGo == null) { iWorldGo = (BitmapSource)IconFunctions.GetImage("world_go"); } return iWorldGo; } }
        /// <summary>
        /// Images stored in these static fields stay reachable for as long as the class is loaded,
        /// because nothing here ever sets a field back to null. The memory held grows with each
        /// distinct property read, up to one image per entry.
        /// </summary>
        static BitmapSource iWrench; public static BitmapSource Wrench { get { if (iWrench == null) { iWrench = (BitmapSource)IconFunctions.GetImage("wrench"); } return iWrench; } }
        /// <summary>
        /// This entry and the ones after it sit outside the alphabetical order used above.
        /// Declaration order has no effect, since each getter stands alone and no code here
        /// enumerates the properties.
        /// </summary>
        static BitmapSource iLeaf; public static BitmapSource Leaf { get { if (iLeaf == null) { iLeaf = (BitmapSource)IconFunctions.GetImage("leaf"); } return iLeaf; } }
        static BitmapSource iArrowDoubleEnded; public static BitmapSource ArrowDoubleEnded { get { if (iArrowDoubleEnded == null) { iArrowDoubleEnded = (BitmapSource)IconFunctions.GetImage("arrow_double_ended"); } return iArrowDoubleEnded; } }
        static BitmapSource iSerialPort; public static BitmapSource SerialPort { get { if (iSerialPort == null) { iSerialPort = (BitmapSource)IconFunctions.GetImage("serial_port"); } return iSerialPort; } }
        /// <summary>
        /// The key keeps bcm as a lowercase run, and the property capitalises it as Bcm. The key
        /// literal, not the name, decides what GetImage is asked for.
        /// </summary>
        static BitmapSource iBcmPlaybackEditor; public static BitmapSource BcmPlaybackEditor { get { if (iBcmPlaybackEditor == null) { iBcmPlaybackEditor = (BitmapSource)IconFunctions.GetImage("bcm_playback_editor"); } return iBcmPlaybackEditor; } }
        /// <summary>
        /// A new icon is added as another field-and-getter pair in this same form: a static field
        /// that starts null, a null check, a GetImage call with the new key, the cast and the
        /// store. Leaving out the store makes every read call GetImage again. Leaving out the cast
        /// fails to compile unless GetImage's return type already converts implicitly to
        /// BitmapSource.
        /// </summary>
        static BitmapSource iBcmPcHostGui; public static BitmapSource BcmPcHostGui { get { if (iBcmPcHostGui == null) { iBcmPcHostGui = (BitmapSource)IconFunctions.GetImage("bcm_pc_host_gui"); } return iBcmPcHostGui; } }



    }
}
