#pragma warning disable 1591

namespace Client.UI.Android {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource {
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public static void UpdateIdValues() {
            global::Cirrious.MvvmCross.Droid.FullFragging.Resource.String.ApplicationName = global::Client.UI.Android.Resource.String.ApplicationName;
            global::Cirrious.MvvmCross.Droid.FullFragging.Resource.String.Hello = global::Client.UI.Android.Resource.String.Hello;
        }
        
        public class Animation {
            
            // aapt resource value: 0x7f040000
            public const int translate_from_below = 2130968576;
            
            // aapt resource value: 0x7f040001
            public const int translate_to_below = 2130968577;
            
            static Animation() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        public class Attribute {
            
            // aapt resource value: 0x7f010000
            public const int MvxBind = 2130771968;

            // aapt resource value: 0x7f010004
            public const int MvxDropDownItemTemplate = 2130771972;
            
            // aapt resource value: 0x7f010003
            public const int MvxItemTemplate = 2130771971;
            
            // aapt resource value: 0x7f010001
            public const int MvxLang = 2130771969;
            
            // aapt resource value: 0x7f010005
            public const int MvxSource = 2130771973;
            
            // aapt resource value: 0x7f010002
            public const int MvxTemplate = 2130771970;
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public class Color {
            
            // aapt resource value: 0x7f060000
            public const int canvas = 2131099648;
            
            // aapt resource value: 0x7f060002
            public const int page_indicator = 2131099650;
            
            // aapt resource value: 0x7f060001
            public const int toolbar = 2131099649;
            
            // aapt resource value: 0x7f060003
            public const int busy_indicator = 2131099651;
            
            // aapt resource value: 0x7f060004
            public const int button_normal = 2131099652;
            
            // aapt resource value: 0x7f060005
            public const int button_pressed = 2131099653;
            
            // aapt resource value: 0x7f060006
            public const int text_normal = 2131099654;
            
            // aapt resource value: 0x7f060007
            public const int text_pressed = 2131099655;
            
            // aapt resource value: 0x7f060008
            public const int text_border_normal = 2131099656;
            
            // aapt resource value: 0x7f060009
            public const int text_border_pressed = 2131099657;
            
            // aapt resource value: 0x7f06000a
            public const int text_border_focused = 2131099658;
            
            // aapt resource value: 0x7f06000b
            public const int seek_thumb = 2131099659;
            
            // aapt resource value: 0x7f06000c
            public const int seek_progress = 2131099660;
            
            // aapt resource value: 0x7f06000d
            public const int material_red = 2131099661;
            
            // aapt resource value: 0x7f06000e
            public const int gray_light = 2131099662;
            
            // aapt resource value: 0x7f06000f
            public const int default_selector = 2131099663;
            
            // aapt resource value: 0x7f060010
            public const int soft_grey = 2131099664;
            
            // aapt resource value: 0x7f060011
            public const int transparent_dark = 2131099665;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        public class Dimension {
            
            // aapt resource value: 0x7f070003
            public const int ActionBarEditTextSize = 2131165187;
            
            // aapt resource value: 0x7f070001
            public const int BaseMargin = 2131165185;
            
            // aapt resource value: 0x7f070000
            public const int BasePadding = 2131165184;
            
            // aapt resource value: 0x7f070002
            public const int DrawerLayoutRightWidth = 2131165186;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
        
        public class Drawable {
            
            // aapt resource value: 0x7f020000
            public const int border = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int busy = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int circle_progress_bar = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int circle_shape = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int ic_action_accept = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int ic_action_add_group = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int ic_action_chat = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int ic_action_collection = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int ic_action_discard = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int ic_action_download = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int ic_action_forward = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int ic_action_link = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int ic_action_new = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int ic_action_new_comment = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int ic_action_new_event = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int ic_action_next_item = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int ic_action_overflow = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int ic_action_previous_item = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int ic_action_refresh = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int ic_action_remove = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int ic_action_search = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int ic_action_secure = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int ic_action_send_now = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int ic_drawer = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int ic_launcher = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int item_collection_layout = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int item_oval_layout = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int item_oval_selected_layout = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int item_oval_selector = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int selector = 2130837533;
            
            // aapt resource value: 0x7f02001e
            public const int selector_locked = 2130837534;
            
            // aapt resource value: 0x7f02001f
            public const int shadow_bottom = 2130837535;
            
            // aapt resource value: 0x7f020020
            public const int shadow_top = 2130837536;
            
            // aapt resource value: 0x7f020021
            public const int splash = 2130837537;
            
            // aapt resource value: 0x7f020022
            public const int File = 2130837538;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public class Id {
            
            // aapt resource value: 0x7f080001
            public const int ActionBarEditText = 2131230721;
            
            // aapt resource value: 0x7f080002
            public const int CollectionGroupGridView = 2131230722;
            
            // aapt resource value: 0x7f080031
            public const int CollectionItemMenuBind = 2131230769;
            
            // aapt resource value: 0x7f08002f
            public const int CollectionItemMenuDelete = 2131230767;
            
            // aapt resource value: 0x7f080030
            public const int CollectionItemMenuUnbind = 2131230768;
            
            // aapt resource value: 0x7f080005
            public const int CollectionItemOpenMenuImageView = 2131230725;
            
            // aapt resource value: 0x7f080003
            public const int CollectionItemViewDownloadProgressBar = 2131230723;
            
            // aapt resource value: 0x7f080004
            public const int CollectionItemViewProcessBar = 2131230724;
            
            // aapt resource value: 0x7f080033
            public const int CollectionMenuRefreshButton = 2131230771;
            
            // aapt resource value: 0x7f080032
            public const int CollectionMenuSearchView = 2131230770;
            
            // aapt resource value: 0x7f080006
            public const int CollectionViewListView = 2131230726;
            
            // aapt resource value: 0x7f080009
            public const int FeedViewEditText = 2131230729;
            
            // aapt resource value: 0x7f080008
            public const int FeedViewListView = 2131230728;
            
            // aapt resource value: 0x7f08000a
            public const int FeedViewOpenSelectUserViewImageView = 2131230730;
            
            // aapt resource value: 0x7f08000b
            public const int FeedViewPostSendImageView = 2131230731;
            
            // aapt resource value: 0x7f080007
            public const int FeedViewRootRelativeLayout = 2131230727;
            
            // aapt resource value: 0x7f080035
            public const int GeneralMenuCollection = 2131230773;
            
            // aapt resource value: 0x7f080034
            public const int GeneralMenuCopyLink = 2131230772;
            
            // aapt resource value: 0x7f080038
            public const int GeneralMenuFeed = 2131230776;
            
            // aapt resource value: 0x7f080039
            public const int GeneralMenuLogout = 2131230777;
            
            // aapt resource value: 0x7f080036
            public const int GeneralMenuMarket = 2131230774;
            
            // aapt resource value: 0x7f080037
            public const int GeneralMenuOpenFile = 2131230775;
            
            // aapt resource value: 0x7f08000d
            public const int HtmlViewProgressBar = 2131230733;
            
            // aapt resource value: 0x7f080010
            public const int ItemListFeedViewCommentsListView = 2131230736;
            
            // aapt resource value: 0x7f08000f
            public const int ItemListFeedViewDataTextView = 2131230735;
            
            // aapt resource value: 0x7f080011
            public const int ItemListFeedViewNewCommentImageView = 2131230737;
            
            // aapt resource value: 0x7f080012
            public const int ItemListOpenFileViewImageView = 2131230738;
            
            // aapt resource value: 0x7f080013
            public const int ItemListOpenFileViewTextView = 2131230739;
            
            // aapt resource value: 0x7f080015
            public const int ItemListOutlineViewPageIndexTextView = 2131230741;
            
            // aapt resource value: 0x7f080014
            public const int ItemListOutlineViewTitleTextView = 2131230740;
            
            // aapt resource value: 0x7f08000e
            public const int ItemListPostCommentDataTextView = 2131230734;
            
            // aapt resource value: 0x7f080016
            public const int LoadingLayout = 2131230742;
            
            // aapt resource value: 0x7f080018
            public const int MainViewContentFrameLayout = 2131230744;
            
            // aapt resource value: 0x7f080017
            public const int MainViewDrawerLayout = 2131230743;
            
            // aapt resource value: 0x7f080019
            public const int MainViewLeftDrawerFrameLayout = 2131230745;
            
            // aapt resource value: 0x7f08001a
            public const int MainViewNavigationMenu = 2131230746;
            
            // aapt resource value: 0x7f08001b
            public const int MainViewRightDrawerFrameLayout = 2131230747;
            
            // aapt resource value: 0x7f080000
            public const int MvxBindingTagUnique = 2131230720;
            
            // aapt resource value: 0x7f08001c
            public const int NavigationMenuListView = 2131230748;
            
            // aapt resource value: 0x7f08001d
            public const int OpenFileViewButton = 2131230749;
            
            // aapt resource value: 0x7f08001e
            public const int OpenFileViewListView = 2131230750;
            
            // aapt resource value: 0x7f080021
            public const int OutlineViewListView = 2131230753;
            
            // aapt resource value: 0x7f08002b
            public const int PostCommentsEditText = 2131230763;
            
            // aapt resource value: 0x7f08002a
            public const int PostCommentsListView = 2131230762;
            
            // aapt resource value: 0x7f08002c
            public const int PostCommentsSendImageView = 2131230764;
            
            // aapt resource value: 0x7f08002e
            public const int TitleOpenFileViewTextView = 2131230766;
            
            // aapt resource value: 0x7f080022
            public const int first_page = 2131230754;
            
            // aapt resource value: 0x7f08003a
            public const int htmlViewSearchBack = 2131230778;
            
            // aapt resource value: 0x7f08003b
            public const int htmlViewSearchForward = 2131230779;
            
            // aapt resource value: 0x7f08003c
            public const int htmlViewSearchView = 2131230780;
            
            // aapt resource value: 0x7f08000c
            public const int htmlViewWebView = 2131230732;
            
            // aapt resource value: 0x7f080028
            public const int icon = 2131230760;
            
            // aapt resource value: 0x7f080029
            public const int name = 2131230761;
            
            // aapt resource value: 0x7f080020
            public const int page = 2131230752;
            
            // aapt resource value: 0x7f080046
            public const int pdfViewBookContents = 2131230790;
            
            // aapt resource value: 0x7f080042
            public const int pdfViewCancelNote = 2131230786;
            
            // aapt resource value: 0x7f080024
            public const int pdfViewContainer = 2131230756;
            
            // aapt resource value: 0x7f080040
            public const int pdfViewDrawNote = 2131230784;
            
            // aapt resource value: 0x7f080043
            public const int pdfViewFeed = 2131230787;
            
            // aapt resource value: 0x7f080041
            public const int pdfViewOkNote = 2131230785;
            
            // aapt resource value: 0x7f080044
            public const int pdfViewPagesMode = 2131230788;
            
            // aapt resource value: 0x7f080045
            public const int pdfViewPagesOffset = 2131230789;
            
            // aapt resource value: 0x7f08003d
            public const int pdfViewSearchBack = 2131230781;
            
            // aapt resource value: 0x7f08003e
            public const int pdfViewSearchForward = 2131230782;
            
            // aapt resource value: 0x7f08003f
            public const int pdfViewSearchView = 2131230783;
            
            // aapt resource value: 0x7f080026
            public const int pdfViewSeekBar = 2131230758;
            
            // aapt resource value: 0x7f080025
            public const int pdfViewSeekBarRelativeLayout = 2131230757;
            
            // aapt resource value: 0x7f080027
            public const int pdfViewSeekBarTextView = 2131230759;
            
            // aapt resource value: 0x7f080023
            public const int second_page = 2131230755;
            
            // aapt resource value: 0x7f08001f
            public const int title = 2131230751;
            
            // aapt resource value: 0x7f08002d
            public const int webview = 2131230765;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public class Layout {
            
            // aapt resource value: 0x7f030000
            public const int ActionBarCustom = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int CollectionGroupView = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int CollectionItemView = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int CollectionView = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int EmptyPageView = 2130903044;
            
            // aapt resource value: 0x7f030005
            public const int FeedView = 2130903045;
            
            // aapt resource value: 0x7f030006
            public const int HtmlView = 2130903046;
            
            // aapt resource value: 0x7f030007
            public const int ItemListComment = 2130903047;
            
            // aapt resource value: 0x7f030008
            public const int ItemListFeedView = 2130903048;
            
            // aapt resource value: 0x7f030009
            public const int ItemListOpenFileView = 2130903049;
            
            // aapt resource value: 0x7f03000a
            public const int ItemListOutlineView = 2130903050;
            
            // aapt resource value: 0x7f03000b
            public const int ItemListSelectUsersView = 2130903051;
            
            // aapt resource value: 0x7f03000c
            public const int ItemNavigationMenu = 2130903052;
            
            // aapt resource value: 0x7f03000d
            public const int LoadingLayout = 2130903053;
            
            // aapt resource value: 0x7f03000e
            public const int LoadingView = 2130903054;
            
            // aapt resource value: 0x7f03000f
            public const int LoginView = 2130903055;

            // aapt resource value: 0x7f030010
            public const int main = 2130903056;
            
            // aapt resource value: 0x7f030011
            public const int MainView = 2130903057;
            
            // aapt resource value: 0x7f030012
            public const int NavigationMenuView = 2130903058;
            
            // aapt resource value: 0x7f030013
            public const int OpenFileView = 2130903059;
            
            // aapt resource value: 0x7f030014
            public const int outline_entry = 2130903060;
            
            // aapt resource value: 0x7f030015
            public const int OutlineView = 2130903061;
            
            // aapt resource value: 0x7f030016
            public const int page_horizontal = 2130903062;
            
            // aapt resource value: 0x7f030017
            public const int PdfView = 2130903063;
            
            // aapt resource value: 0x7f030018
            public const int picker_entry = 2130903064;
            
            // aapt resource value: 0x7f030019
            public const int PostCommentsListHeaderView = 2130903065;
            
            // aapt resource value: 0x7f03001a
            public const int PostCommentsView = 2130903066;
            
            // aapt resource value: 0x7f03001b
            public const int print_dialog = 2130903067;
            
            // aapt resource value: 0x7f03001c
            public const int SelectUsersView = 2130903068;
            
            // aapt resource value: 0x7f03001d
            public const int SplashScreen = 2130903069;
            
            // aapt resource value: 0x7f03001e
            public const int textentry = 2130903070;
            
            // aapt resource value: 0x7f03001f
            public const int TitleOpenFileView = 2130903071;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public class Menu {
            
            // aapt resource value: 0x7f0a0000
            public const int CollectionItemMenu = 2131361792;
            
            // aapt resource value: 0x7f0a0001
            public const int CollectionMenu = 2131361793;
            
            // aapt resource value: 0x7f0a0002
            public const int GeneralMenu = 2131361794;
            
            // aapt resource value: 0x7f0a0003
            public const int HtmlViewMenu = 2131361795;
            
            // aapt resource value: 0x7f0a0004
            public const int PdfViewMenu = 2131361796;
            
            static Menu() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Menu() {
            }
        }
        
        public class String {
            
            // aapt resource value: 0x7f05003f
            public const int Accept = 2131034175;
            
            // aapt resource value: 0x7f050037
            public const int AppName = 2131034167;
            
            // aapt resource value: 0x7f050036
            public const int ApplicationName = 2131034166;
            
            // aapt resource value: 0x7f050049
            public const int AutoAuthOnStart = 2131034185;
            
            // aapt resource value: 0x7f050058
            public const int Available = 2131034200;
            
            // aapt resource value: 0x7f05004e
            public const int Bind = 2131034190;
            
            // aapt resource value: 0x7f05003c
            public const int BookContents = 2131034172;
            
            // aapt resource value: 0x7f05004c
            public const int Cancel = 2131034188;
            
            // aapt resource value: 0x7f05005a
            public const int Close = 2131034202;
            
            // aapt resource value: 0x7f050054
            public const int CollapseComments = 2131034196;
            
            // aapt resource value: 0x7f050042
            public const int Collection = 2131034178;
            
            // aapt resource value: 0x7f050056
            public const int Comment = 2131034198;
            
            // aapt resource value: 0x7f050040
            public const int CopyLink = 2131034176;
            
            // aapt resource value: 0x7f05004d
            public const int Delete = 2131034189;
            
            // aapt resource value: 0x7f05003a
            public const int DividePages = 2131034170;
            
            // aapt resource value: 0x7f05003d
            public const int DrawNote = 2131034173;
            
            // aapt resource value: 0x7f050046
            public const int Exit = 2131034182;
            
            // aapt resource value: 0x7f050043
            public const int Feed = 2131034179;
            
            // aapt resource value: 0x7f050035
            public const int Hello = 2131034165;
            
            // aapt resource value: 0x7f050041
            public const int LinkCopied = 2131034177;
            
            // aapt resource value: 0x7f050047
            public const int Login = 2131034183;
            
            // aapt resource value: 0x7f050045
            public const int Market = 2131034181;
            
            // aapt resource value: 0x7f050057
            public const int NoCommentsYet = 2131034199;
            
            // aapt resource value: 0x7f05003e
            public const int Notes = 2131034174;
            
            // aapt resource value: 0x7f05003b
            public const int OffsetPages = 2131034171;
            
            // aapt resource value: 0x7f050038
            public const int OnePage = 2131034168;
            
            // aapt resource value: 0x7f050059
            public const int Open = 2131034201;
            
            // aapt resource value: 0x7f050044
            public const int OpenFile = 2131034180;
            
            // aapt resource value: 0x7f050048
            public const int Password = 2131034184;
            
            // aapt resource value: 0x7f050055
            public const int PostText = 2131034197;
            
            // aapt resource value: 0x7f05004b
            public const int RefreshCollection = 2131034187;
            
            // aapt resource value: 0x7f050050
            public const int SelectUsers = 2131034192;
            
            // aapt resource value: 0x7f050052
            public const int Send = 2131034194;
            
            // aapt resource value: 0x7f050053
            public const int ShowAllComments = 2131034195;
            
            // aapt resource value: 0x7f05004a
            public const int SignIn = 2131034186;
            
            // aapt resource value: 0x7f050039
            public const int TwoPagesMode = 2131034169;
            
            // aapt resource value: 0x7f05004f
            public const int Unbind = 2131034191;
            
            // aapt resource value: 0x7f050051
            public const int WriteComment = 2131034193;
            
            // aapt resource value: 0x7f050031
            public const int accept = 2131034161;
            
            // aapt resource value: 0x7f050000
            public const int app_name = 2131034112;
            
            // aapt resource value: 0x7f050004
            public const int cancel = 2131034116;
            
            // aapt resource value: 0x7f05002a
            public const int cannot_open_buffer = 2131034154;
            
            // aapt resource value: 0x7f050027
            public const int cannot_open_document = 2131034151;
            
            // aapt resource value: 0x7f050028
            public const int cannot_open_document_Reason = 2131034152;
            
            // aapt resource value: 0x7f050029
            public const int cannot_open_file_Path = 2131034153;
            
            // aapt resource value: 0x7f05002d
            public const int choose_value = 2131034157;
            
            // aapt resource value: 0x7f050022
            public const int copied_to_clipboard = 2131034146;
            
            // aapt resource value: 0x7f050011
            public const int copy = 2131034129;
            
            // aapt resource value: 0x7f050032
            public const int copy_text = 2131034162;
            
            // aapt resource value: 0x7f05002f
            public const int copy_text_to_the_clipboard = 2131034159;
            
            // aapt resource value: 0x7f050013
            public const int delete = 2131034131;
            
            // aapt resource value: 0x7f05001a
            public const int dismiss = 2131034138;
            
            // aapt resource value: 0x7f050026
            public const int document_has_changes_save_them_ = 2131034150;
            
            // aapt resource value: 0x7f050024
            public const int draw_annotation = 2131034148;
            
            // aapt resource value: 0x7f050016
            public const int edit_annotations = 2131034134;
            
            // aapt resource value: 0x7f05000a
            public const int enter_password = 2131034122;
            
            // aapt resource value: 0x7f05001e
            public const int entering_reflow_mode = 2131034142;
            
            // aapt resource value: 0x7f05002b
            public const int fill_out_text_field = 2131034155;
            
            // aapt resource value: 0x7f050033
            public const int format_currently_not_supported = 2131034163;
            
            // aapt resource value: 0x7f050014
            public const int highlight = 2131034132;
            
            // aapt resource value: 0x7f050017
            public const int ink = 2131034135;
            
            // aapt resource value: 0x7f05001f
            public const int leaving_reflow_mode = 2131034143;
            
            // aapt resource value: 0x7f050030
            public const int more = 2131034160;
            
            // aapt resource value: 0x7f05001d
            public const int no = 2131034141;
            
            // aapt resource value: 0x7f05000e
            public const int no_further_occurrences_found = 2131034126;
            
            // aapt resource value: 0x7f050003
            public const int no_media_hint = 2131034115;
            
            // aapt resource value: 0x7f050002
            public const int no_media_warning = 2131034114;
            
            // aapt resource value: 0x7f050023
            public const int no_text_selected = 2131034147;
            
            // aapt resource value: 0x7f05002e
            public const int not_supported = 2131034158;
            
            // aapt resource value: 0x7f050025
            public const int nothing_to_save = 2131034149;
            
            // aapt resource value: 0x7f05002c
            public const int okay = 2131034156;
            
            // aapt resource value: 0x7f050009
            public const int outline_title = 2131034121;
            
            // aapt resource value: 0x7f05001b
            public const int parent_directory = 2131034139;
            
            // aapt resource value: 0x7f050008
            public const int picker_title_App_Ver_Dir = 2131034120;
            
            // aapt resource value: 0x7f050019
            public const int print = 2131034137;
            
            // aapt resource value: 0x7f050020
            public const int print_failed = 2131034144;
            
            // aapt resource value: 0x7f050018
            public const int save = 2131034136;
            
            // aapt resource value: 0x7f050010
            public const int search = 2131034128;
            
            // aapt resource value: 0x7f050005
            public const int search_backwards = 2131034117;
            
            // aapt resource value: 0x7f050007
            public const int search_document = 2131034119;
            
            // aapt resource value: 0x7f050006
            public const int search_forwards = 2131034118;
            
            // aapt resource value: 0x7f05000c
            public const int searching_ = 2131034124;
            
            // aapt resource value: 0x7f05000f
            public const int select = 2131034127;
            
            // aapt resource value: 0x7f050021
            public const int select_text = 2131034145;
            
            // aapt resource value: 0x7f050012
            public const int strike_out = 2131034130;
            
            // aapt resource value: 0x7f05000b
            public const int text_not_found = 2131034123;
            
            // aapt resource value: 0x7f05000d
            public const int toggle_links = 2131034125;
            
            // aapt resource value: 0x7f050034
            public const int toggle_reflow_mode = 2131034164;
            
            // aapt resource value: 0x7f050015
            public const int underline = 2131034133;
            
            // aapt resource value: 0x7f050001
            public const int version = 2131034113;
            
            // aapt resource value: 0x7f05001c
            public const int yes = 2131034140;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        public class Style {
            
            // aapt resource value: 0x7f090001
            public const int ActionBarCustom = 2131296257;
            
            // aapt resource value: 0x7f090000
            public const int AppTheme = 2131296256;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        public class Styleable {
            
            // aapt resource value: { 2130771968, 2130771969 }
            public static int[] MvxBinding = new int[] {
                    2130771968,
                    2130771969};
            
            // aapt resource value: 0
            public const int MvxBinding_MvxBind = 0;
            
            // aapt resource value: 1
            public const int MvxBinding_MvxLang = 1;
            
            // aapt resource value: { 2130771970 }
            public static int[] MvxControl = new int[] {
                    2130771970};
            
            // aapt resource value: 0
            public const int MvxControl_MvxTemplate = 0;
            
            // aapt resource value: { 2130771973 }
            public static int[] MvxImageView = new int[] {
                    2130771973};
            
            // aapt resource value: 0
            public const int MvxImageView_MvxSource = 0;

            // aapt resource value: 1
            public const int MvxListView_MvxDropDownItemTemplate = 1;
            
            // aapt resource value: { 2130771971, 2130771972 }
            public static int[] MvxListView = new int[] {
                    2130771971,
                    2130771972};
            
            // aapt resource value: 0
            public const int MvxListView_MvxItemTemplate = 0;
            
            static Styleable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591
