#pragma warning disable 1591

namespace Soltetor.Droid {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f04000e
			public const int arrangedwith = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int arrangedwithfont = 2130968591;
			
			// aapt resource value: 0x7f040001
			public const int black = 2130968577;
			
			// aapt resource value: 0x7f04000d
			public const int divider = 2130968589;
			
			// aapt resource value: 0x7f04000c
			public const int errortext = 2130968588;
			
			// aapt resource value: 0x7f040003
			public const int grey = 2130968579;
			
			// aapt resource value: 0x7f040008
			public const int icongrey = 2130968584;
			
			// aapt resource value: 0x7f040002
			public const int lightgrey = 2130968578;
			
			// aapt resource value: 0x7f040009
			public const int listhighlight = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int listseparator = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int maintext = 2130968587;
			
			// aapt resource value: 0x7f040007
			public const int notelegend = 2130968583;
			
			// aapt resource value: 0x7f040006
			public const int presentationlegend = 2130968582;
			
			// aapt resource value: 0x7f040010
			public const int product_presentation_header = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int product_presentation_header_text = 2130968593;
			
			// aapt resource value: 0x7f040005
			public const int sessionlegend = 2130968581;
			
			// aapt resource value: 0x7f040000
			public const int transparent = 2130968576;
			
			// aapt resource value: 0x7f040004
			public const int white = 2130968580;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int About = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int author = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int background_selector = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int building = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int calendar = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int chairperson = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int clock = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int empty_news = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int empty_twitter = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int Home = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int HomeLogo = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int ic_menu_goto = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int ic_menu_goto_dark = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int ic_menu_goto_light = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int ic_menu_goto_selector = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int ic_menu_refresh = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int ic_menu_refresh_dark = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int ic_menu_refresh_light = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int ic_menu_refresh_selector = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int Icon = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int Icon1 = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int level0 = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int level0_th = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int level1 = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int level1_th = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int level2 = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int level2_th = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int level_m2 = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int level_m2_th = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int list_selector = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int menuseparator = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int more_selector = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int pin = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int pin_map = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int presenter = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int Splash = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int star_gold = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int star_gold45 = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int star_gold_selector = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int star_grey = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int star_grey45 = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int star_grey_selector = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int store_icon = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int tab_about = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int tab_authors_selected = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int tab_authors_selected_1 = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int tab_authors_unselected = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int tab_authors_unselected_1 = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int tab_download_selected = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int tab_download_unselected = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int tab_exhibitors = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int tab_favorites = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int tab_floorplan = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int tab_floorplan_selected = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int tab_floorplan_unselected = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int tab_generalInfo_selected = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int tab_generalInfo_unselected = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int tab_maps = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int tab_maps_selected = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int tab_maps_unselected = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int tab_persons = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int tab_persons_selected = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int tab_persons_unselected = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int tab_rss = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int tab_schedule = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int tab_schedule_selected = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int tab_schedule_unselected = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int tab_sessions = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int tab_sessions_selected = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int tab_sessions_unselected = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int tab_speakers = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int tab_speakers_selected = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int tab_speakers_unselected = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int tab_topics = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int tab_topics_selected = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int tab_topics_unselected = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int tab_twitter = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int tab_zoomin_selected = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int tab_zoomin_unselected = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int tab_zoomout_selected = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int tab_zoomout_unselected = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int thickblueline = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int thickerblueline = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int thinblueline = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int twitter_image = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int twitter_movie = 2130837589;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f070000
			public const int AboutWebView = 2131165184;
			
			// aapt resource value: 0x7f070067
			public const int AbstractList = 2131165287;
			
			// aapt resource value: 0x7f07001e
			public const int AbstractScrollView = 2131165214;
			
			// aapt resource value: 0x7f070065
			public const int AbstractsLayout = 2131165285;
			
			// aapt resource value: 0x7f070066
			public const int AbstractsTitleTextView = 2131165286;
			
			// aapt resource value: 0x7f070052
			public const int AcknowledgmentsButton = 2131165266;
			
			// aapt resource value: 0x7f07005c
			public const int AddressTextView = 2131165276;
			
			// aapt resource value: 0x7f07005d
			public const int AffiliationTextView = 2131165277;
			
			// aapt resource value: 0x7f070011
			public const int AuthorAffiliationPanel = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int AuthorAffiliationTextView = 2131165202;
			
			// aapt resource value: 0x7f07000f
			public const int AuthorImage = 2131165199;
			
			// aapt resource value: 0x7f07000e
			public const int AuthorInformationPanel = 2131165198;
			
			// aapt resource value: 0x7f07000d
			public const int AuthorPanel = 2131165197;
			
			// aapt resource value: 0x7f070010
			public const int AuthorTextView = 2131165200;
			
			// aapt resource value: 0x7f070028
			public const int BigTextView = 2131165224;
			
			// aapt resource value: 0x7f07005e
			public const int Bio = 2131165278;
			
			// aapt resource value: 0x7f07002a
			public const int CalendarDayLayout = 2131165226;
			
			// aapt resource value: 0x7f07002b
			public const int CalendarImageView = 2131165227;
			
			// aapt resource value: 0x7f070069
			public const int CompanyTextView = 2131165289;
			
			// aapt resource value: 0x7f07008f
			public const int ContentTextView = 2131165327;
			
			// aapt resource value: 0x7f070053
			public const int ContentWebView = 2131165267;
			
			// aapt resource value: 0x7f070016
			public const int DateTimeTextView = 2131165206;
			
			// aapt resource value: 0x7f070034
			public const int DayList = 2131165236;
			
			// aapt resource value: 0x7f07002c
			public const int DayTextView = 2131165228;
			
			// aapt resource value: 0x7f07004f
			public const int DownloadButton = 2131165263;
			
			// aapt resource value: 0x7f070057
			public const int EmptyImage = 2131165271;
			
			// aapt resource value: 0x7f070058
			public const int EmptyMessage = 2131165272;
			
			// aapt resource value: 0x7f070056
			public const int EmptyPanel = 2131165270;
			
			// aapt resource value: 0x7f070043
			public const int ErrorTextView = 2131165251;
			
			// aapt resource value: 0x7f070020
			public const int ExhibitorImageView = 2131165216;
			
			// aapt resource value: 0x7f070021
			public const int ExhibitorList = 2131165217;
			
			// aapt resource value: 0x7f070024
			public const int ExhibitorWebView = 2131165220;
			
			// aapt resource value: 0x7f070051
			public const int ExhibitorsButton = 2131165265;
			
			// aapt resource value: 0x7f070050
			public const int FloorPlanButton = 2131165264;
			
			// aapt resource value: 0x7f07004e
			public const int GeneralInfoButton = 2131165262;
			
			// aapt resource value: 0x7f07008c
			public const int HandleTextView = 2131165324;
			
			// aapt resource value: 0x7f07005a
			public const int Intro = 2131165274;
			
			// aapt resource value: 0x7f07002f
			public const int LatestTwitterTextView = 2131165231;
			
			// aapt resource value: 0x7f070079
			public const int LegendTextView = 2131165305;
			
			// aapt resource value: 0x7f070059
			public const int LoadingPanel = 2131165273;
			
			// aapt resource value: 0x7f07004c
			public const int LogoutButton = 2131165260;
			
			// aapt resource value: 0x7f07002d
			public const int MonthTextView = 2131165229;
			
			// aapt resource value: 0x7f070023
			public const int NameTextView = 2131165219;
			
			// aapt resource value: 0x7f070055
			public const int NewsList = 2131165269;
			
			// aapt resource value: 0x7f07001f
			public const int OverviewTextView = 2131165215;
			
			// aapt resource value: 0x7f070074
			public const int ParentTitleTextView = 2131165300;
			
			// aapt resource value: 0x7f070009
			public const int PersonImage = 2131165193;
			
			// aapt resource value: 0x7f070068
			public const int PersonImageView = 2131165288;
			
			// aapt resource value: 0x7f07006c
			public const int PersonList = 2131165292;
			
			// aapt resource value: 0x7f070008
			public const int PersonPanel = 2131165192;
			
			// aapt resource value: 0x7f07000a
			public const int PersonTextView = 2131165194;
			
			// aapt resource value: 0x7f070083
			public const int PersonsTextView = 2131165315;
			
			// aapt resource value: 0x7f07006e
			public const int PosterBoardNumberButton = 2131165294;
			
			// aapt resource value: 0x7f07006d
			public const int PosterBoardNumberView = 2131165293;
			
			// aapt resource value: 0x7f07007d
			public const int PresentationColor = 2131165309;
			
			// aapt resource value: 0x7f07007e
			public const int PresentationColorText = 2131165310;
			
			// aapt resource value: 0x7f070084
			public const int PresentationList = 2131165316;
			
			// aapt resource value: 0x7f070062
			public const int PresentationsLayout = 2131165282;
			
			// aapt resource value: 0x7f070064
			public const int PresentationsList = 2131165284;
			
			// aapt resource value: 0x7f070063
			public const int PresentationsTitleTextView = 2131165283;
			
			// aapt resource value: 0x7f07005b
			public const int Progress = 2131165275;
			
			// aapt resource value: 0x7f070054
			public const int RefreshButton = 2131165268;
			
			// aapt resource value: 0x7f070018
			public const int RoomImage = 2131165208;
			
			// aapt resource value: 0x7f070017
			public const int RoomPanel = 2131165207;
			
			// aapt resource value: 0x7f070019
			public const int RoomTextView = 2131165209;
			
			// aapt resource value: 0x7f07004d
			public const int SchedulerButton = 2131165261;
			
			// aapt resource value: 0x7f070081
			public const int SchedulerList = 2131165313;
			
			// aapt resource value: 0x7f070013
			public const int SessionAttributes = 2131165203;
			
			// aapt resource value: 0x7f07007b
			public const int SessionColor = 2131165307;
			
			// aapt resource value: 0x7f07007c
			public const int SessionColorText = 2131165308;
			
			// aapt resource value: 0x7f070061
			public const int SessionList = 2131165281;
			
			// aapt resource value: 0x7f07001a
			public const int SessionPanel = 2131165210;
			
			// aapt resource value: 0x7f07001b
			public const int SessionTextView = 2131165211;
			
			// aapt resource value: 0x7f070082
			public const int SessionTypeTextView = 2131165314;
			
			// aapt resource value: 0x7f07005f
			public const int SessionsLayout = 2131165279;
			
			// aapt resource value: 0x7f070060
			public const int SessionsTitleTextView = 2131165280;
			
			// aapt resource value: 0x7f070006
			public const int SlidesButton = 2131165190;
			
			// aapt resource value: 0x7f070029
			public const int SmallTextView = 2131165225;
			
			// aapt resource value: 0x7f07000b
			public const int SpeakerAffiliationPanel = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int SpeakerAffiliationTextView = 2131165196;
			
			// aapt resource value: 0x7f070007
			public const int SpeakerPanel = 2131165191;
			
			// aapt resource value: 0x7f070087
			public const int StaticDataList = 2131165319;
			
			// aapt resource value: 0x7f070086
			public const int StaticDataWebView = 2131165318;
			
			// aapt resource value: 0x7f07007f
			public const int TextColor = 2131165311;
			
			// aapt resource value: 0x7f070080
			public const int TextColorText = 2131165312;
			
			// aapt resource value: 0x7f070015
			public const int TimeImage = 2131165205;
			
			// aapt resource value: 0x7f070014
			public const int TimeLayout = 2131165204;
			
			// aapt resource value: 0x7f07008d
			public const int TimeTextView = 2131165325;
			
			// aapt resource value: 0x7f070003
			public const int TitleTextView = 2131165187;
			
			// aapt resource value: 0x7f070089
			public const int TopicDetailsListName = 2131165321;
			
			// aapt resource value: 0x7f07006f
			public const int TopicList = 2131165295;
			
			// aapt resource value: 0x7f070088
			public const int TopicListName = 2131165320;
			
			// aapt resource value: 0x7f07001c
			public const int TopicPanel = 2131165212;
			
			// aapt resource value: 0x7f07008a
			public const int TopicSeparator = 2131165322;
			
			// aapt resource value: 0x7f07001d
			public const int TopicTextView = 2131165213;
			
			// aapt resource value: 0x7f070090
			public const int TweetList = 2131165328;
			
			// aapt resource value: 0x7f07008b
			public const int TwitterImageView = 2131165323;
			
			// aapt resource value: 0x7f07008e
			public const int TwitterUserImageView = 2131165326;
			
			// aapt resource value: 0x7f070070
			public const int TypeColor = 2131165296;
			
			// aapt resource value: 0x7f070001
			public const int abstractScreen = 2131165185;
			
			// aapt resource value: 0x7f070094
			public const int abstractWebView = 2131165332;
			
			// aapt resource value: 0x7f070095
			public const int abstractWebViewHolder = 2131165333;
			
			// aapt resource value: 0x7f070049
			public const int animateButton = 2131165257;
			
			// aapt resource value: 0x7f070096
			public const int authorAffilations = 2131165334;
			
			// aapt resource value: 0x7f070097
			public const int authorAffilationsRow = 2131165335;
			
			// aapt resource value: 0x7f070073
			public const int authorImageView = 2131165299;
			
			// aapt resource value: 0x7f07003e
			public const int authorList = 2131165246;
			
			// aapt resource value: 0x7f070098
			public const int authorNames = 2131165336;
			
			// aapt resource value: 0x7f070099
			public const int authorRow = 2131165337;
			
			// aapt resource value: 0x7f070048
			public const int btnCancel = 2131165256;
			
			// aapt resource value: 0x7f070047
			public const int btnLogin = 2131165255;
			
			// aapt resource value: 0x7f07009a
			public const int cancelButton = 2131165338;
			
			// aapt resource value: 0x7f070071
			public const int chairpersonImageView = 2131165297;
			
			// aapt resource value: 0x7f070038
			public const int chairpersonList = 2131165240;
			
			// aapt resource value: 0x7f070036
			public const int checkboxList = 2131165238;
			
			// aapt resource value: 0x7f07007a
			public const int colorLegendLayout = 2131165306;
			
			// aapt resource value: 0x7f070035
			public const int container = 2131165237;
			
			// aapt resource value: 0x7f07009b
			public const int content = 2131165339;
			
			// aapt resource value: 0x7f070092
			public const int custombutton = 2131165330;
			
			// aapt resource value: 0x7f07009c
			public const int errorMessageArea = 2131165340;
			
			// aapt resource value: 0x7f070026
			public const int gallery = 2131165222;
			
			// aapt resource value: 0x7f07002e
			public const int home = 2131165230;
			
			// aapt resource value: 0x7f070078
			public const int imageView1 = 2131165304;
			
			// aapt resource value: 0x7f07003f
			public const int imageViewAuthor = 2131165247;
			
			// aapt resource value: 0x7f070039
			public const int imageViewChairperson = 2131165241;
			
			// aapt resource value: 0x7f070027
			public const int imageViewPreview = 2131165223;
			
			// aapt resource value: 0x7f07003c
			public const int imageViewSpeaker = 2131165244;
			
			// aapt resource value: 0x7f070022
			public const int layout = 2131165218;
			
			// aapt resource value: 0x7f070077
			public const int legendLayout = 2131165303;
			
			// aapt resource value: 0x7f070030
			public const int linearLayout1 = 2131165232;
			
			// aapt resource value: 0x7f07009d
			public const int location = 2131165341;
			
			// aapt resource value: 0x7f07009e
			public const int location_holder = 2131165342;
			
			// aapt resource value: 0x7f07009f
			public const int location_session_topic_holder = 2131165343;
			
			// aapt resource value: 0x7f07004a
			public const int map = 2131165258;
			
			// aapt resource value: 0x7f0700a0
			public const int okButton = 2131165344;
			
			// aapt resource value: 0x7f070045
			public const int password = 2131165253;
			
			// aapt resource value: 0x7f0700a1
			public const int passwordField = 2131165345;
			
			// aapt resource value: 0x7f070040
			public const int personsAuthor = 2131165248;
			
			// aapt resource value: 0x7f07003a
			public const int personsChairperson = 2131165242;
			
			// aapt resource value: 0x7f07003d
			public const int personsSpeakers = 2131165245;
			
			// aapt resource value: 0x7f070042
			public const int popUpLogin = 2131165250;
			
			// aapt resource value: 0x7f0700a2
			public const int popup_element = 2131165346;
			
			// aapt resource value: 0x7f070002
			public const int presentationTitleLayout = 2131165186;
			
			// aapt resource value: 0x7f070072
			public const int presenterImageView = 2131165298;
			
			// aapt resource value: 0x7f07003b
			public const int presenterList = 2131165243;
			
			// aapt resource value: 0x7f070046
			public const int remember = 2131165254;
			
			// aapt resource value: 0x7f0700a3
			public const int rememberMe = 2131165347;
			
			// aapt resource value: 0x7f070075
			public const int schedulerScreen = 2131165301;
			
			// aapt resource value: 0x7f070085
			public const int scroller = 2131165317;
			
			// aapt resource value: 0x7f0700a4
			public const int session = 2131165348;
			
			// aapt resource value: 0x7f0700a5
			public const int session_holder = 2131165349;
			
			// aapt resource value: 0x7f070041
			public const int sideIndex = 2131165249;
			
			// aapt resource value: 0x7f0700a6
			public const int slidesButton = 2131165350;
			
			// aapt resource value: 0x7f070004
			public const int slidesLayout = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int slidesText = 2131165189;
			
			// aapt resource value: 0x7f0700a7
			public const int speakerAffilations = 2131165351;
			
			// aapt resource value: 0x7f0700a8
			public const int speakerAffilationsRow = 2131165352;
			
			// aapt resource value: 0x7f0700a9
			public const int speakerLinearLayoutHolder = 2131165353;
			
			// aapt resource value: 0x7f0700aa
			public const int speakerNames = 2131165354;
			
			// aapt resource value: 0x7f0700ab
			public const int speakerRow = 2131165355;
			
			// aapt resource value: 0x7f070093
			public const int starbutton = 2131165331;
			
			// aapt resource value: 0x7f07006b
			public const int tabAuthor = 2131165291;
			
			// aapt resource value: 0x7f070031
			public const int tabDaily = 2131165233;
			
			// aapt resource value: 0x7f07006a
			public const int tabDelegates = 2131165290;
			
			// aapt resource value: 0x7f070032
			public const int tabHall = 2131165234;
			
			// aapt resource value: 0x7f070033
			public const int tabNext = 2131165235;
			
			// aapt resource value: 0x7f070025
			public const int tabbtnlayout = 2131165221;
			
			// aapt resource value: 0x7f070037
			public const int textView = 2131165239;
			
			// aapt resource value: 0x7f070091
			public const int textView1 = 2131165329;
			
			// aapt resource value: 0x7f0700ac
			public const int time = 2131165356;
			
			// aapt resource value: 0x7f0700ad
			public const int time_holder = 2131165357;
			
			// aapt resource value: 0x7f0700ae
			public const int title = 2131165358;
			
			// aapt resource value: 0x7f0700af
			public const int topic = 2131165359;
			
			// aapt resource value: 0x7f0700b0
			public const int topic_holder = 2131165360;
			
			// aapt resource value: 0x7f0700b1
			public const int userNameField = 2131165361;
			
			// aapt resource value: 0x7f070044
			public const int username = 2131165252;
			
			// aapt resource value: 0x7f07004b
			public const int usernameTextView = 2131165259;
			
			// aapt resource value: 0x7f070076
			public const int wholeLegendLayout = 2131165302;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int AboutXamScreen = 2130903040;
			
			// aapt resource value: 0x7f03002b
			public const int AbstractDetail = 2130903083;
			
			// aapt resource value: 0x7f030001
			public const int AbstractScreen = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int AcknowledgmentListItem = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int AcknowledgmentsScreen = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int ExhibitorDetailsScreen = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int ExhibitorListItem = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int ExhibitorsScreen = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int FloorPlanScreen = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int GenericListItem = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int HomeListItem = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int HomeScreen = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int list_alphabet = 2130903051;
			
			// aapt resource value: 0x7f03002c
			public const int login = 2130903084;
			
			// aapt resource value: 0x7f03000c
			public const int LoginScreen = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int MapScreen = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int MoreScreen = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int NewsDetailsScreen = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int NewsListItem = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int NewsScreen = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int PersonDetailsScreen = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int PersonListItem = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int PersonsScreen = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int PosterListItem = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int PostersScreen = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int PresentationListItem = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int row_item = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int row_section = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int SchedulerListItem = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int SchedulerScreen = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int SchedulerTimeslotListItem = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int SessionDetailsScreen = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int SessionListItem = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int SessionsScreen = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int SessionTimeslotListItem = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int StaticDataDetails = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int StaticDataListItem = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int StaticDataScreen = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int TabBar = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int TopicListItem = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int TopicsScreen = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int TweetDetailsScreen = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int TwitterListItem = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int TwitterScreen = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int UpdateScreen = 2130903082;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f050004
			public const int AboutXamarin = 2131034116;
			
			// aapt resource value: 0x7f050003
			public const int ApplicationName = 2131034115;
			
			// aapt resource value: 0x7f050005
			public const int ConfigUrl = 2131034117;
			
			// aapt resource value: 0x7f050000
			public const int GoogleMapAPIKey = 2131034112;
			
			// aapt resource value: 0x7f050002
			public const int GoogleMapAPIKeyDRARIRO = 2131034114;
			
			// aapt resource value: 0x7f050001
			public const int GoogleMapAPIKeyTELROREN = 2131034113;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f060000
			public const int CustomTheme = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int Theme_Splash = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int myDialogTheme = 2131099650;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
