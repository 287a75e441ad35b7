#pragma warning disable 1591

namespace SylaDor {
	
	
	/// <summary>
	///  Auto-generated class that represents resources used within the app.
	///  NOTE: Value of the constant fields may differ from what appears here.
	///  All resources used should be accessed through R and not directly.
	/// </summary>
	public partial class Resource {
		
		/// <summary>
		///  Auto-generated class that represents resource IDs declared as layouts in the project.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Layout {
		
			/// <summary>
			/// Because every member here is const, a referencing assembly copies the number into
			/// its own code at build time, so reading a constant does not trigger the static
			/// constructor below. Constant values are not in strict name order: two ascending runs
			/// are interleaved, and code should compare IDs only for equality, never by range or
			/// sort position.
			/// </summary>
			public const int abc_action_bar_title_item = 2130968576;
		
			public const int abc_action_bar_up_container = 2130968577;
		
			public const int abc_action_menu_item_layout = 2130968578;
		
			public const int abc_action_menu_layout = 2130968579;
		
			public const int abc_action_mode_bar = 2130968580;
		
			public const int abc_action_mode_close_item_material = 2130968581;
		
			public const int abc_activity_chooser_view = 2130968582;
		
			public const int abc_activity_chooser_view_list_item = 2130968583;
		
			public const int abc_alert_dialog_button_bar_material = 2130968584;
		
			public const int abc_alert_dialog_material = 2130968585;
		
			public const int abc_alert_dialog_title_material = 2130968586;
		
			public const int abc_dialog_title_material = 2130968587;
		
			public const int abc_expanded_menu_layout = 2130968588;
		
			public const int abc_list_menu_item_checkbox = 2130968589;
		
			public const int abc_list_menu_item_icon = 2130968590;
		
			public const int abc_list_menu_item_layout = 2130968591;
		
			public const int abc_list_menu_item_radio = 2130968592;
		
			public const int abc_popup_menu_header_item_layout = 2130968593;
		
			public const int abc_popup_menu_item_layout = 2130968594;
		
			public const int abc_screen_content_include = 2130968595;
		
			public const int abc_screen_simple = 2130968596;
		
			public const int abc_screen_simple_overlay_action_mode = 2130968597;
		
			public const int abc_screen_toolbar = 2130968598;
		
			public const int abc_search_dropdown_item_icons_2line = 2130968599;
		
			public const int abc_search_view = 2130968600;
		
			public const int abc_select_dialog_material = 2130968601;
		
			/// <summary>
			/// Starts the second run of values: 2130968744 is one past yun_refresh_footer
			/// (2130968743), the last value of the first run, although this name sorts near the
			/// top.
			/// </summary>
			public const int ac_fox_guide = 2130968744;
		
			public const int ac_fox_market = 2130968745;
		
			/// <summary>
			/// Resumes the first run: 2130968602 directly follows abc_select_dialog_material
			/// (2130968601), so the two runs alternate through the list by name.
			/// </summary>
			public const int act_auction_one = 2130968602;
		
			public const int act_auction_three = 2130968603;
		
			public const int act_auction_two = 2130968604;
		
			public const int act_fml_fox_property = 2130968605;
		
			public const int act_forget_pass = 2130968606;
		
			public const int act_forget_pass_next = 2130968607;
		
			public const int act_fox_child_on_offer = 2130968608;
		
			public const int act_grid_item = 2130968609;
		
			public const int act_guide = 2130968610;
		
			public const int act_invite = 2130968611;
		
			public const int act_invite_list = 2130968612;
		
			public const int act_invite_screen = 2130968613;
		
			public const int act_login = 2130968614;
		
			public const int act_main = 2130968615;
		
			public const int act_marriage_inner = 2130968616;
		
			public const int act_my_treasure = 2130968617;
		
			/// <summary>
			/// A second-run value (2130968746) placed between act_my_treasure (2130968617) and
			/// act_new_webview (2130968618), showing that neighbouring names need not have
			/// neighbouring IDs.
			/// </summary>
			public const int act_myoperating = 2130968746;
		
			public const int act_new_webview = 2130968618;
		
			public const int act_operation_record = 2130968619;
		
			public const int act_protocol = 2130968620;
		
			public const int act_regist = 2130968621;
		
			public const int act_splash = 2130968622;
		
			public const int act_three_property = 2130968623;
		
			public const int act_wallet_create = 2130968624;
		
			public const int act_wallet_create_new = 2130968625;
		
			public const int act_wallet_details = 2130968626;
		
			public const int act_wallet_leadin = 2130968627;
		
			public const int act_wallet_manager = 2130968628;
		
			public const int act_webview = 2130968629;
		
			/// <summary>
			/// Distinct from act_auction_one (2130968602); the act_ and activity_ families are
			/// separate resources with separate IDs, so swapping one prefix for the other inflates
			/// a different layout.
			/// </summary>
			public const int activity_auction_one = 2130968747;
		
			public const int activity_auction_two = 2130968748;
		
			public const int activity_fml_fox_property = 2130968749;
		
			public const int activity_fml_on_offer = 2130968750;
		
			public const int activity_invite_list = 2130968751;
		
			public const int activity_invite_screeen = 2130968752;
		
			public const int activity_login_new = 2130968753;
		
			public const int activity_my_invite = 2130968754;
		
			/// <summary>
			/// Names are case-sensitive and must match the resource exactly, capital P included;
			/// this is a different ID from act_protocol.
			/// </summary>
			public const int activity_Protrol = 2130968755;
		
			public const int activity_retrievepassword_newpassword = 2130968756;
		
			public const int activity_retrievepassword_phone = 2130968757;
		
			public const int activity_treasurewithdraw = 2130968758;
		
			public const int activity_wallet_create = 2130968759;
		
			public const int activity_wallet_createnext = 2130968760;
		
			public const int activity_wallet_filewalletdetails = 2130968761;
		
			public const int activity_wallet_lead_in = 2130968762;
		
			public const int activity_wallet_manager = 2130968763;
		
			public const int activity_wallet_qaide = 2130968764;
		
			public const int activity_web = 2130968765;
		
			/// <summary>
			/// Names sort without regard to case, which is why App sits between activity_web and
			/// bb_bottom_bar_item_container; the same holds for FoxFamilyFragmentLayout,
			/// FoxmarketFrag and Tabbar further down.
			/// </summary>
			public const int App = 2130968630;
		
			public const int bb_bottom_bar_item_container = 2130968631;
		
			public const int bb_bottom_bar_item_container_tablet = 2130968632;
		
			public const int bb_bottom_bar_item_fixed = 2130968633;
		
			public const int bb_bottom_bar_item_fixed_tablet = 2130968634;
		
			public const int bb_bottom_bar_item_shifting = 2130968635;
		
			public const int design_bottom_navigation_item = 2130968636;
		
			public const int design_bottom_sheet_dialog = 2130968637;
		
			public const int design_layout_snackbar = 2130968638;
		
			public const int design_layout_snackbar_include = 2130968639;
		
			public const int design_layout_tab_icon = 2130968640;
		
			public const int design_layout_tab_text = 2130968641;
		
			public const int design_menu_item_action_area = 2130968642;
		
			public const int design_navigation_item = 2130968643;
		
			public const int design_navigation_item_header = 2130968644;
		
			public const int design_navigation_item_separator = 2130968645;
		
			public const int design_navigation_item_subheader = 2130968646;
		
			public const int design_navigation_menu = 2130968647;
		
			public const int design_navigation_menu_item = 2130968648;
		
			public const int design_text_input_password_icon = 2130968649;
		
			/// <summary>
			/// The dialog_ names here belong to the second run (2130968766 onward), while the
			/// similar fox_dialog_ names below belong to the first run; for instance dialog_feed is
			/// 2130968770 and fox_dialog_feed is 2130968656.
			/// </summary>
			public const int dialog_birth_buy = 2130968766;
		
			public const int dialog_buy_foxhome = 2130968767;
		
			public const int dialog_buy_shape_one = 2130968650;
		
			public const int dialog_deal = 2130968768;
		
			public const int dialog_familly_sell = 2130968769;
		
			public const int dialog_feed = 2130968770;
		
			public const int dialog_fox_gem_eat = 2130968771;
		
			public const int dialog_fox_sync = 2130968772;
		
			public const int dialog_loading = 2130968773;
		
			public const int dialog_operating_other = 2130968774;
		
			public const int dialog_pay_auction = 2130968775;
		
			public const int dialog_vagrancy = 2130968776;
		
			public const int dialog_vagrancy_buy = 2130968777;
		
			public const int flashcard_layout = 2130968651;
		
			public const int fox_dialog_birth_pay = 2130968652;
		
			public const int fox_dialog_buy_home = 2130968653;
		
			public const int fox_dialog_deal_order = 2130968654;
		
			public const int fox_dialog_family_sell = 2130968655;
		
			public const int fox_dialog_feed = 2130968656;
		
			public const int fox_dialog_gem_eat = 2130968657;
		
			public const int fox_dialog_loading = 2130968658;
		
			public const int fox_dialog_operating = 2130968659;
		
			public const int fox_dialog_pay_auction = 2130968660;
		
			public const int fox_dialog_sync = 2130968661;
		
			public const int fox_dialog_vagrancy = 2130968662;
		
			public const int fox_dialog_vagrancy_pay = 2130968663;
		
			public const int fox_feed_act = 2130968778;
		
			public const int fox_layout_edittext = 2130968664;
		
			public const int fox_manager_wallet_Item_Layout = 2130968779;
		
			public const int fox_mine_fragment = 2130968780;
		
			public const int fox_pro_activity = 2130968781;
		
			public const int fox_propertyA_fragment = 2130968782;
		
			public const int fox_threemidien_one_frg = 2130968783;
		
			public const int fox_threemidien_three_frg = 2130968784;
		
			public const int fox_world_fragment = 2130968785;
		
			/// <summary>
			/// Mixed-case name kept exactly as the resource is named; lookups by this constant and
			/// by a lowercase spelling would not match.
			/// </summary>
			public const int FoxFamilyFragmentLayout = 2130968786;
		
			public const int foxharvest = 2130968787;
		
			public const int FoxmarketFrag = 2130968788;
		
			public const int FoxmarketFrag_right = 2130968789;
		
			public const int foxMineChoiceLayout = 2130968790;
		
			public const int foxMyOperateItemLayout = 2130968791;
		
			public const int foxMyTreasureItemLayout = 2130968792;
		
			public const int foxPropertyItemLayout = 2130968793;
		
			public const int fragment_fox_birth = 2130968794;
		
			public const int fragment_fox_tab_left = 2130968795;
		
			public const int fragment_fox_vagrancy = 2130968796;
		
			public const int fragment_foxguide = 2130968797;
		
			public const int fragment_foxguide_end = 2130968798;
		
			public const int fragment_foxpro_appearance = 2130968799;
		
			public const int fragment_foxpro_data = 2130968800;
		
			public const int fragment_foxpro_dealandlove = 2130968801;
		
			public const int fragment_foxpro_property = 2130968802;
		
			public const int frg_fox_pro_appearance = 2130968665;
		
			public const int frg_fox_pro_birth = 2130968666;
		
			public const int frg_fox_pro_data = 2130968667;
		
			public const int frg_fox_pro_deal_love = 2130968668;
		
			public const int frg_fox_pro_feed = 2130968669;
		
			public const int frg_fox_pro_harvest = 2130968670;
		
			public const int frg_fox_pro_property = 2130968671;
		
			public const int frg_fox_vagrancy = 2130968672;
		
			public const int frg_guide = 2130968673;
		
			public const int frg_guide_three = 2130968674;
		
			public const int frg_refresh_base = 2130968675;
		
			public const int headDecltexLayout = 2130968803;
		
			public const int item_act_search = 2130968804;
		
			public const int item_foot_view = 2130968805;
		
			public const int item_fox_family = 2130968676;
		
			public const int item_fox_family_and = 2130968806;
		
			public const int item_fox_family_header = 2130968807;
		
			public const int item_fox_generation = 2130968808;
		
			public const int item_fox_harvest = 2130968677;
		
			public const int item_fox_income_record = 2130968809;
		
			public const int item_fox_list_head = 2130968810;
		
			public const int item_fox_mine = 2130968678;
		
			public const int item_fox_pro_data = 2130968811;
		
			public const int item_fox_pro_data_btm = 2130968679;
		
			public const int item_fox_pro_data_change = 2130968812;
		
			public const int item_fox_pro_data_top = 2130968680;
		
			public const int item_fox_property = 2130968681;
		
			public const int item_fox_vagrancy = 2130968682;
		
			public const int item_market_header = 2130968813;
		
			public const int item_market_left = 2130968683;
		
			public const int item_market_right = 2130968684;
		
			public const int item_market_vp = 2130968814;
		
			public const int item_marriage_inner = 2130968685;
		
			public const int item_my_treasure = 2130968686;
		
			public const int item_operating_record = 2130968687;
		
			/// <summary>
			/// item_recyclerView and item_recyclerView_foot are consecutive first-run values
			/// (2130968688 and 2130968689), while item_swipe_footview two entries later jumps to
			/// the second run at 2130968815.
			/// </summary>
			public const int item_recyclerView = 2130968688;
		
			public const int item_recyclerView_foot = 2130968689;
		
			public const int item_swipe_footview = 2130968815;
		
			public const int item_wallet_manager = 2130968690;
		
			public const int kaws_refresh_header = 2130968691;
		
			public const int layout_footer = 2130968692;
		
			public const int layout_footer_dark = 2130968693;
		
			public const int layout_footer_new = 2130968694;
		
			public const int layout_head = 2130968695;
		
			public const int layout_head_dark = 2130968696;
		
			public const int layout_swipe_recyclerview = 2130968697;
		
			public const int loading = 2130968698;
		
			public const int loadingimage = 2130968699;
		
			public const int loadingprogress = 2130968700;
		
			public const int loadMoreLayout = 2130968816;
		
			public const int mr_chooser_dialog = 2130968701;
		
			public const int mr_chooser_list_item = 2130968702;
		
			public const int mr_controller_material_dialog_b = 2130968703;
		
			public const int mr_controller_volume_item = 2130968704;
		
			public const int mr_playback_control = 2130968705;
		
			public const int mr_volume_control = 2130968706;
		
			public const int nav_fox_child_property = 2130968707;
		
			public const int nav_fox_empty = 2130968708;
		
			public const int nav_fox_empty_text = 2130968709;
		
			public const int nav_fox_family = 2130968710;
		
			public const int nav_fox_market = 2130968711;
		
			public const int nav_fox_mine = 2130968712;
		
			public const int nav_fox_new_world = 2130968713;
		
			public const int nav_mark_left = 2130968714;
		
			public const int nav_mark_right = 2130968715;
		
			public const int notification_action = 2130968716;
		
			public const int notification_action_tombstone = 2130968717;
		
			public const int notification_media_action = 2130968718;
		
			public const int notification_media_cancel_action = 2130968719;
		
			public const int notification_template_big_media = 2130968720;
		
			public const int notification_template_big_media_custom = 2130968721;
		
			public const int notification_template_big_media_narrow = 2130968722;
		
			public const int notification_template_big_media_narrow_custom = 2130968723;
		
			public const int notification_template_custom_big = 2130968724;
		
			public const int notification_template_icon_group = 2130968725;
		
			public const int notification_template_lines_media = 2130968726;
		
			public const int notification_template_media = 2130968727;
		
			public const int notification_template_media_custom = 2130968728;
		
			public const int notification_template_part_chronometer = 2130968729;
		
			public const int notification_template_part_time = 2130968730;
		
			/// <summary>
			/// rewards_password is 2130968817, the largest value in this class, even though several
			/// names sort after it.
			/// </summary>
			public const int rewards_password = 2130968817;
		
			public const int search_view = 2130968731;
		
			public const int select_dialog_item_material = 2130968732;
		
			public const int select_dialog_multichoice_material = 2130968733;
		
			public const int select_dialog_singlechoice_material = 2130968734;
		
			public const int suggest_item = 2130968735;
		
			public const int support_simple_spinner_dropdown_item = 2130968736;
		
			public const int tab_fox_first_dimen = 2130968737;
		
			public const int tab_fox_second_dimen = 2130968738;
		
			public const int tab_fox_third_dimen = 2130968739;
		
			public const int Tabbar = 2130968740;
		
			public const int toolbar = 2130968741;
		
			public const int tooltip = 2130968742;
		
			/// <summary>
			/// Last name and last first-run value (2130968743); together the two runs cover
			/// 2130968576 through 2130968817 with no number used twice.
			/// </summary>
			public const int yun_refresh_footer = 2130968743;
			
			/// <summary>
			/// A static constructor runs once per type, before the runtime first initializes
			/// Layout; it does not run when code only reads the const members above.
			/// </summary>
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Private so that no code outside Layout can create an instance; the class is only a
			/// holder for constants.
			/// </summary>
			private Layout() {
			}
		}
		
		/// <summary>
		///  Auto-generated class that represents resource IDs declared as menus in the project.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Menu {
		
			/// <summary>
			/// Menu values also form two runs: home through menu_navigation_selector take
			/// 2131820544 to 2131820550 in name order, then fmlsetting_main, manit_menu,
			/// my_invite_menu and regist take 2131820551 to 2131820554.
			/// </summary>
			public const int fmlsetting_main = 2131820551;
		
			/// <summary>
			/// Lowest menu value, 2131820544, although home is not the first name alphabetically.
			/// </summary>
			public const int home = 2131820544;
		
			public const int manit_menu = 2131820552;
		
			public const int menu_fox_display = 2131820545;
		
			public const int menu_fox_invite_list = 2131820546;
		
			public const int menu_fox_property = 2131820547;
		
			public const int menu_fox_switch = 2131820548;
		
			public const int menu_fox_sync = 2131820549;
		
			public const int menu_navigation_selector = 2131820550;
		
			public const int my_invite_menu = 2131820553;
		
			/// <summary>
			/// Highest menu value, 2131820554; the eleven menu constants use each number from
			/// 2131820544 to 2131820554 exactly once.
			/// </summary>
			public const int regist = 2131820554;
			
			/// <summary>
			/// Same pattern as the Layout static constructor: a single UpdateIdValues call when the
			/// type is initialized.
			/// </summary>
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Private constructor blocks instances; Menu is a constant holder only.
			/// </summary>
			private Menu() {
			}
		}
		
		/// <summary>
		///  Auto-generated class that represents resource IDs declared as mipmaps in the project.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Mipmap {
		
			/// <summary>
			/// Eighteen mipmap constants use each value from 2130903040 to 2130903057 once; this
			/// one is the lowest.
			/// </summary>
			public const int dialog_loading_img = 2130903040;
		
			/// <summary>
			/// fox, fox_btm_down and fox_market_screen_one take the three highest values
			/// (2130903055 to 2130903057), out of name order relative to the ic_ entries below.
			/// </summary>
			public const int fox = 2130903055;
		
			public const int fox_btm_down = 2130903056;
		
			public const int fox_market_screen_one = 2130903057;
		
			/// <summary>
			/// The ic_ and icon_ entries plus loading_icon run in name order from 2130903041 to
			/// 2130903054.
			/// </summary>
			public const int ic_arrow_back_white_24dp = 2130903041;
		
			public const int ic_chevron_right_white_24dp_7d = 2130903042;
		
			public const int ic_login_account = 2130903043;
		
			public const int ic_login_pass = 2130903044;
		
			public const int ic_regist_verf = 2130903045;
		
			public const int ic_search_mark = 2130903046;
		
			public const int ic_wallet_create_bg = 2130903047;
		
			public const int ic_wallet_create_bg_btn = 2130903048;
		
			public const int ic_wallet_create_bg_head = 2130903049;
		
			public const int ic_wallet_create_bg_top = 2130903050;
		
			public const int ic_wallet_create_in = 2130903051;
		
			public const int icon_fox_vagrancy = 2130903052;
		
			public const int icon_shape_red_dot = 2130903053;
		
			/// <summary>
			/// loading_icon (2130903054) and dialog_loading_img (2130903040) are different IDs; a
			/// caller must use the constant matching the drawable it wants.
			/// </summary>
			public const int loading_icon = 2130903054;
			
			/// <summary>
			/// Calls UpdateIdValues once when Mipmap is initialized, as the other nested classes
			/// do.
			/// </summary>
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Private so the class cannot be instantiated outside itself.
			/// </summary>
			private Mipmap() {
			}
		}
		
		/// <summary>
		///  Auto-generated class that represents resource IDs declared as strings in the project.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class String {
		
			/// <summary>
			/// Inside Resource and its nested types, the simple name String refers to this class
			/// rather than System.String, so code there that means the text type must write string
			/// or System.String.
			/// </summary>
			public const int abc_action_bar_home_description = 2131296278;
		
			public const int abc_action_bar_up_description = 2131296279;
		
			public const int abc_action_menu_overflow_description = 2131296280;
		
			public const int abc_action_mode_done = 2131296281;
		
			public const int abc_activity_chooser_view_see_all = 2131296282;
		
			public const int abc_activitychooserview_choose_application = 2131296283;
		
			public const int abc_capital_off = 2131296284;
		
			public const int abc_capital_on = 2131296285;
		
			/// <summary>
			/// The abc_font_family entries take 2131296296 to 2131296307, while abc_search_hint
			/// just after them in name order resumes at 2131296286, so names and values interleave
			/// here too.
			/// </summary>
			public const int abc_font_family_body_1_material = 2131296296;
		
			public const int abc_font_family_body_2_material = 2131296297;
		
			public const int abc_font_family_button_material = 2131296298;
		
			public const int abc_font_family_caption_material = 2131296299;
		
			public const int abc_font_family_display_1_material = 2131296300;
		
			public const int abc_font_family_display_2_material = 2131296301;
		
			public const int abc_font_family_display_3_material = 2131296302;
		
			public const int abc_font_family_display_4_material = 2131296303;
		
			public const int abc_font_family_headline_material = 2131296304;
		
			public const int abc_font_family_menu_material = 2131296305;
		
			public const int abc_font_family_subhead_material = 2131296306;
		
			public const int abc_font_family_title_material = 2131296307;
		
			public const int abc_search_hint = 2131296286;
		
			public const int abc_searchview_description_clear = 2131296287;
		
			public const int abc_searchview_description_query = 2131296288;
		
			public const int abc_searchview_description_search = 2131296289;
		
			public const int abc_searchview_description_submit = 2131296290;
		
			public const int abc_searchview_description_voice = 2131296291;
		
			public const int abc_shareactionprovider_share_with = 2131296292;
		
			public const int abc_shareactionprovider_share_with_application = 2131296293;
		
			public const int abc_toolbar_collapse_description = 2131296294;
		
			/// <summary>
			/// app_name is 2131296342, part of a later run that also holds
			/// listview_header_hint_normal (2131296343) through planet_prompt (2131296350).
			/// </summary>
			public const int app_name = 2131296342;
		
			public const int appbar_scrolling_view_behavior = 2131296308;
		
			public const int bottom_sheet_behavior = 2131296309;
		
			public const int character_counter_pattern = 2131296310;
		
			/// <summary>
			/// Lowest string value, 2131296256, followed by the mr_ entries from 2131296257 to
			/// 2131296277.
			/// </summary>
			public const int library_name = 2131296256;
		
			public const int listview_header_hint_normal = 2131296343;
		
			public const int listview_header_hint_release = 2131296344;
		
			/// <summary>
			/// listview_header_last_time is 2131296349, above refreshing (2131296347) and
			/// refresh_done (2131296348), so the order of values here differs from the order of
			/// names.
			/// </summary>
			public const int listview_header_last_time = 2131296349;
		
			public const int listview_loading = 2131296345;
		
			public const int mr_button_content_description = 2131296257;
		
			public const int mr_cast_button_connected = 2131296258;
		
			public const int mr_cast_button_connecting = 2131296259;
		
			public const int mr_cast_button_disconnected = 2131296260;
		
			public const int mr_chooser_searching = 2131296261;
		
			public const int mr_chooser_title = 2131296262;
		
			public const int mr_controller_album_art = 2131296263;
		
			public const int mr_controller_casting_screen = 2131296264;
		
			public const int mr_controller_close_description = 2131296265;
		
			public const int mr_controller_collapse_group = 2131296266;
		
			public const int mr_controller_disconnect = 2131296267;
		
			public const int mr_controller_expand_group = 2131296268;
		
			public const int mr_controller_no_info_available = 2131296269;
		
			public const int mr_controller_no_media_selected = 2131296270;
		
			public const int mr_controller_pause = 2131296271;
		
			public const int mr_controller_play = 2131296272;
		
			public const int mr_controller_stop = 2131296273;
		
			public const int mr_controller_stop_casting = 2131296274;
		
			public const int mr_controller_volume_slider = 2131296275;
		
			public const int mr_system_route_name = 2131296276;
		
			public const int mr_user_route_category_name = 2131296277;
		
			public const int nomore_loading = 2131296346;
		
			public const int password_toggle_content_description = 2131296311;
		
			public const int path_password_eye = 2131296312;
		
			public const int path_password_eye_mask_strike_through = 2131296313;
		
			public const int path_password_eye_mask_visible = 2131296314;
		
			public const int path_password_strike_through = 2131296315;
		
			public const int planet_prompt = 2131296350;
		
			public const int refresh_done = 2131296348;
		
			/// <summary>
			/// refreshing is one below refresh_done although it sorts after it, another case where
			/// the number order and the name order differ.
			/// </summary>
			public const int refreshing = 2131296347;
		
			public const int search_hint = 2131296317;
		
			public const int search_menu_title = 2131296295;
		
			public const int status_bar_notification_info_overflow = 2131296316;
		
			/// <summary>
			/// The str-prefixed entries from strNetworkTipsCancelBtn to
			/// strUpgradeDialogVersionLabel form one ascending run, 2131296318 to 2131296341, in
			/// name order.
			/// </summary>
			public const int strNetworkTipsCancelBtn = 2131296318;
		
			public const int strNetworkTipsConfirmBtn = 2131296319;
		
			public const int strNetworkTipsMessage = 2131296320;
		
			public const int strNetworkTipsTitle = 2131296321;
		
			public const int strNotificationClickToContinue = 2131296322;
		
			public const int strNotificationClickToInstall = 2131296323;
		
			public const int strNotificationClickToRetry = 2131296324;
		
			public const int strNotificationClickToView = 2131296325;
		
			public const int strNotificationDownloadError = 2131296326;
		
			public const int strNotificationDownloadSucc = 2131296327;
		
			public const int strNotificationDownloading = 2131296328;
		
			public const int strNotificationHaveNewVersion = 2131296329;
		
			public const int strToastCheckUpgradeError = 2131296330;
		
			public const int strToastCheckingUpgrade = 2131296331;
		
			public const int strToastYourAreTheLatestVersion = 2131296332;
		
			public const int strUpgradeDialogCancelBtn = 2131296333;
		
			public const int strUpgradeDialogContinueBtn = 2131296334;
		
			public const int strUpgradeDialogFeatureLabel = 2131296335;
		
			public const int strUpgradeDialogFileSizeLabel = 2131296336;
		
			public const int strUpgradeDialogInstallBtn = 2131296337;
		
			public const int strUpgradeDialogRetryBtn = 2131296338;
		
			public const int strUpgradeDialogUpdateTimeLabel = 2131296339;
		
			public const int strUpgradeDialogUpgradeBtn = 2131296340;
		
			/// <summary>
			/// Last name in the class, yet its value (2131296341) is below app_name and
			/// planet_prompt.
			/// </summary>
			public const int strUpgradeDialogVersionLabel = 2131296341;
			
			/// <summary>
			/// Runs UpdateIdValues once when String is initialized; reading the const members above
			/// does not cause this.
			/// </summary>
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Private constructor, so the class serves only as a holder for constants.
			/// </summary>
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
