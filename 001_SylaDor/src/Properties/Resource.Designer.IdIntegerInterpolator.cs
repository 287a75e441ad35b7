#pragma warning disable 1591

namespace SylaDor
{
	public partial class Resource
	{
		public partial class Id
		{

			// aapt resource value: 0x7f0b0032
			public const int ALT = 2131427378;

			// aapt resource value: 0x7f0b0033
			public const int CTRL = 2131427379;

			// aapt resource value: 0x7f0b0034
			public const int FUNCTION = 2131427380;

			// aapt resource value: 0x7f0b0035
			public const int META = 2131427381;

			// aapt resource value: 0x7f0b01ea
			public const int Recy = 2131427818;

			// aapt resource value: 0x7f0b0188
			public const int RecyclerView = 2131427720;

			// aapt resource value: 0x7f0b0036
			public const int SHIFT = 2131427382;

			// aapt resource value: 0x7f0b0037
			public const int SYM = 2131427383;

			// aapt resource value: 0x7f0b0187
			public const int SwipeRefreshLayout = 2131427719;

			// aapt resource value: 0x7f0b01eb
			public const int account_edit_ls = 2131427819;

			// aapt resource value: 0x7f0b01ec
			public const int actSearchText = 2131427820;

			// aapt resource value: 0x7f0b009e
			public const int act_search_title = 2131427486;

			// aapt resource value: 0x7f0b01ba
			public const int action0 = 2131427770;

			// aapt resource value: 0x7f0b007c
			public const int action_bar = 2131427452;

			// aapt resource value: 0x7f0b0001
			public const int action_bar_activity_content = 2131427329;

			// aapt resource value: 0x7f0b007b
			public const int action_bar_container = 2131427451;

			// aapt resource value: 0x7f0b0077
			public const int action_bar_root = 2131427447;

			// aapt resource value: 0x7f0b0002
			public const int action_bar_spinner = 2131427330;

			// aapt resource value: 0x7f0b005b
			public const int action_bar_subtitle = 2131427419;

			// aapt resource value: 0x7f0b005a
			public const int action_bar_title = 2131427418;

			// aapt resource value: 0x7f0b01b7
			public const int action_container = 2131427767;

			// aapt resource value: 0x7f0b007d
			public const int action_context_bar = 2131427453;

			// aapt resource value: 0x7f0b01be
			public const int action_divider = 2131427774;

			// aapt resource value: 0x7f0b01d0
			public const int action_empty_btn = 2131427792;

			// aapt resource value: 0x7f0b01b8
			public const int action_image = 2131427768;

			// aapt resource value: 0x7f0b0003
			public const int action_menu_divider = 2131427331;

			// aapt resource value: 0x7f0b0004
			public const int action_menu_presenter = 2131427332;

			// aapt resource value: 0x7f0b0079
			public const int action_mode_bar = 2131427449;

			// aapt resource value: 0x7f0b0078
			public const int action_mode_bar_stub = 2131427448;

			// aapt resource value: 0x7f0b005c
			public const int action_mode_close_button = 2131427420;

			// aapt resource value: 0x7f0b01b9
			public const int action_text = 2131427769;

			// aapt resource value: 0x7f0b01ce
			public const int action_up_btn = 2131427790;

			// aapt resource value: 0x7f0b01cf
			public const int action_voice_btn = 2131427791;

			// aapt resource value: 0x7f0b01c7
			public const int actions = 2131427783;

			// aapt resource value: 0x7f0b005d
			public const int activity_chooser_view_content = 2131427421;

			// aapt resource value: 0x7f0b0093
			public const int activity_with_view_pager = 2131427475;

			// aapt resource value: 0x7f0b0027
			public const int add = 2131427367;

			// aapt resource value: 0x7f0b0070
			public const int alertTitle = 2131427440;

			// aapt resource value: 0x7f0b0052
			public const int all = 2131427410;

			// aapt resource value: 0x7f0b0038
			public const int always = 2131427384;

			// aapt resource value: 0x7f0b01b0
			public const int app_exit = 2131427760;

			// aapt resource value: 0x7f0b00c2
			public const int ara_protocol = 2131427522;

			// aapt resource value: 0x7f0b00c3
			public const int as_img = 2131427523;

			// aapt resource value: 0x7f0b009f
			public const int as_text = 2131427487;

			// aapt resource value: 0x7f0b0056
			public const int async = 2131427414;

			// aapt resource value: 0x7f0b0044
			public const int auto = 2131427396;

			// aapt resource value: 0x7f0b00cf
			public const int awd_wallet_address = 2131427535;

			// aapt resource value: 0x7f0b00cc
			public const int awd_wallet_img = 2131427532;

			// aapt resource value: 0x7f0b00cd
			public const int awd_wallet_name = 2131427533;

			// aapt resource value: 0x7f0b00ce
			public const int awd_wallet_price = 2131427534;

			// aapt resource value: 0x7f0b00dd
			public const int bb_bottom_bar_background_overlay = 2131427549;

			// aapt resource value: 0x7f0b00dc
			public const int bb_bottom_bar_background_view = 2131427548;

			// aapt resource value: 0x7f0b00e0
			public const int bb_bottom_bar_icon = 2131427552;

			// aapt resource value: 0x7f0b00de
			public const int bb_bottom_bar_item_container = 2131427550;

			// aapt resource value: 0x7f0b00da
			public const int bb_bottom_bar_outer_container = 2131427546;

			// aapt resource value: 0x7f0b00db
			public const int bb_bottom_bar_shadow = 2131427547;

			// aapt resource value: 0x7f0b00e1
			public const int bb_bottom_bar_title = 2131427553;

			// aapt resource value: 0x7f0b00df
			public const int bb_tablet_right_border = 2131427551;

			// aapt resource value: 0x7f0b00d9
			public const int bb_user_content_container = 2131427545;

			// aapt resource value: 0x7f0b002f
			public const int beginning = 2131427375;

			// aapt resource value: 0x7f0b0057
			public const int blocking = 2131427415;

			// aapt resource value: 0x7f0b01ed
			public const int bnve = 2131427821;

			// aapt resource value: 0x7f0b003d
			public const int bottom = 2131427389;

			// aapt resource value: 0x7f0b01e9
			public const int bottomBarItemFour = 2131427817;

			// aapt resource value: 0x7f0b01e6
			public const int bottomBarItemOne = 2131427814;

			// aapt resource value: 0x7f0b01e8
			public const int bottomBarItemThree = 2131427816;

			// aapt resource value: 0x7f0b01e7
			public const int bottomBarItemTwo = 2131427815;

			// aapt resource value: 0x7f0b01b1
			public const int btn_arena = 2131427761;

			// aapt resource value: 0x7f0b008c
			public const int btn_auction_details = 2131427468;

			// aapt resource value: 0x7f0b008d
			public const int btn_auction_in = 2131427469;

			// aapt resource value: 0x7f0b01ee
			public const int btn_delete = 2131427822;

			// aapt resource value: 0x7f0b01ef
			public const int btn_foxbgain_experience = 2131427823;

			// aapt resource value: 0x7f0b01f0
			public const int btn_help_leadin = 2131427824;

			// aapt resource value: 0x7f0b01f1
			public const int btn_leadin_wallet = 2131427825;

			// aapt resource value: 0x7f0b01b4
			public const int btn_lottery = 2131427764;

			// aapt resource value: 0x7f0b0090
			public const int btn_onlookers = 2131427472;

			// aapt resource value: 0x7f0b008f
			public const int btn_pay_deposit = 2131427471;

			// aapt resource value: 0x7f0b01b3
			public const int btn_priceless_treasures = 2131427763;

			// aapt resource value: 0x7f0b01b2
			public const int btn_salesroom = 2131427762;

			// aapt resource value: 0x7f0b01f2
			public const int btn_secret_leadin = 2131427826;

			// aapt resource value: 0x7f0b01f3
			public const int btn_wallet_memonicWord_copy = 2131427827;

			// aapt resource value: 0x7f0b01f4
			public const int buttonCancel_sas = 2131427828;

			// aapt resource value: 0x7f0b0063
			public const int buttonPanel = 2131427427;

			// aapt resource value: 0x7f0b01bb
			public const int cancel_action = 2131427771;

			// aapt resource value: 0x7f0b009d
			public const int cancel_on_offer = 2131427485;

			// aapt resource value: 0x7f0b0045
			public const int center = 2131427397;

			// aapt resource value: 0x7f0b0046
			public const int center_horizontal = 2131427398;

			// aapt resource value: 0x7f0b0047
			public const int center_vertical = 2131427399;

			// aapt resource value: 0x7f0b01f5
			public const int chart_view = 2131427829;

			// aapt resource value: 0x7f0b0073
			public const int checkbox = 2131427443;

			// aapt resource value: 0x7f0b0118
			public const int choice_one = 2131427608;

			// aapt resource value: 0x7f0b0119
			public const int choice_one_bg = 2131427609;

			// aapt resource value: 0x7f0b011c
			public const int choice_three = 2131427612;

			// aapt resource value: 0x7f0b011d
			public const int choice_three_bg = 2131427613;

			// aapt resource value: 0x7f0b011a
			public const int choice_two = 2131427610;

			// aapt resource value: 0x7f0b011b
			public const int choice_two_bg = 2131427611;

			// aapt resource value: 0x7f0b01c3
			public const int chronometer = 2131427779;

			// aapt resource value: 0x7f0b004e
			public const int clip_horizontal = 2131427406;

			// aapt resource value: 0x7f0b004f
			public const int clip_vertical = 2131427407;

			// aapt resource value: 0x7f0b01f6
			public const int code_edit_een = 2131427830;

			// aapt resource value: 0x7f0b0039
			public const int collapseActionView = 2131427385;

			// aapt resource value: 0x7f0b00e4
			public const int container = 2131427556;

			// aapt resource value: 0x7f0b0066
			public const int contentPanel = 2131427430;

			// aapt resource value: 0x7f0b00e5
			public const int coordinator = 2131427557;

			// aapt resource value: 0x7f0b006d
			public const int custom = 2131427437;

			// aapt resource value: 0x7f0b006c
			public const int customPanel = 2131427436;

			// aapt resource value: 0x7f0b007a
			public const int decor_content_parent = 2131427450;

			// aapt resource value: 0x7f0b0060
			public const int default_activity_button = 2131427424;

			// aapt resource value: 0x7f0b00e7
			public const int design_bottom_sheet = 2131427559;

			// aapt resource value: 0x7f0b00ee
			public const int design_menu_item_action_area = 2131427566;

			// aapt resource value: 0x7f0b00ed
			public const int design_menu_item_action_area_stub = 2131427565;

			// aapt resource value: 0x7f0b00ec
			public const int design_menu_item_text = 2131427564;

			// aapt resource value: 0x7f0b00eb
			public const int design_navigation_view = 2131427563;

			// aapt resource value: 0x7f0b00fa
			public const int dialog_btn_cancel = 2131427578;

			// aapt resource value: 0x7f0b00fb
			public const int dialog_btn_confirm = 2131427579;

			// aapt resource value: 0x7f0b00ff
			public const int dialog_cancel = 2131427583;

			// aapt resource value: 0x7f0b01f7
			public const int dialog_cannel_btn = 2131427831;

			// aapt resource value: 0x7f0b00f7
			public const int dialog_fox_btm_id = 2131427575;

			// aapt resource value: 0x7f0b00f2
			public const int dialog_fox_head = 2131427570;

			// aapt resource value: 0x7f0b00f5
			public const int dialog_fox_icon = 2131427573;

			// aapt resource value: 0x7f0b00f4
			public const int dialog_fox_id = 2131427572;

			// aapt resource value: 0x7f0b00f3
			public const int dialog_fox_name = 2131427571;

			// aapt resource value: 0x7f0b00f6
			public const int dialog_fox_price = 2131427574;

			// aapt resource value: 0x7f0b01f8
			public const int dialog_gas_tv = 2131427832;

			// aapt resource value: 0x7f0b01f9
			public const int dialog_go_btn = 2131427833;

			// aapt resource value: 0x7f0b01fa
			public const int dialog_has_sync = 2131427834;

			// aapt resource value: 0x7f0b00fc
			public const int dialog_loading_view = 2131427580;

			// aapt resource value: 0x7f0b01fb
			public const int dialog_oper_tv = 2131427835;

			// aapt resource value: 0x7f0b01fc
			public const int dialog_order_status_tv = 2131427836;

			// aapt resource value: 0x7f0b01fd
			public const int dialog_progressbar = 2131427837;

			// aapt resource value: 0x7f0b01fe
			public const int dialog_sync_status = 2131427838;

			// aapt resource value: 0x7f0b01ff
			public const int dialog_sync_wait = 2131427839;

			// aapt resource value: 0x7f0b0112
			public const int dialog_text = 2131427602;

			// aapt resource value: 0x7f0b011f
			public const int dialog_vagrancy_confirm = 2131427615;

			// aapt resource value: 0x7f0b00f1
			public const int dialog_vagrancy_view = 2131427569;

			// aapt resource value: 0x7f0b0107
			public const int dialog_view = 2131427591;

			// aapt resource value: 0x7f0b0113
			public const int dialog_wallet_acount = 2131427603;

			// aapt resource value: 0x7f0b0020
			public const int disableHome = 2131427360;

			// aapt resource value: 0x7f0b007e
			public const int edit_query = 2131427454;

			// aapt resource value: 0x7f0b0200
			public const int edt_wallet_name = 2131427840;

			// aapt resource value: 0x7f0b0030
			public const int end = 2131427376;

			// aapt resource value: 0x7f0b01c9
			public const int end_padder = 2131427785;

			// aapt resource value: 0x7f0b003f
			public const int enterAlways = 2131427391;

			// aapt resource value: 0x7f0b0040
			public const int enterAlwaysCollapsed = 2131427392;

			// aapt resource value: 0x7f0b0201
			public const int et_password = 2131427841;

			// aapt resource value: 0x7f0b0041
			public const int exitUntilCollapsed = 2131427393;

			// aapt resource value: 0x7f0b005e
			public const int expand_activities_button = 2131427422;

			// aapt resource value: 0x7f0b0072
			public const int expanded_menu = 2131427442;

			// aapt resource value: 0x7f0b0133
			public const int fail_container = 2131427635;

			// aapt resource value: 0x7f0b0132
			public const int fail_line = 2131427634;

			// aapt resource value: 0x7f0b0202
			public const int fanc_cannel = 2131427842;

			// aapt resource value: 0x7f0b0203
			public const int fanc_sale = 2131427843;

			// aapt resource value: 0x7f0b0105
			public const int fdbh_btn_cancel = 2131427589;

			// aapt resource value: 0x7f0b0106
			public const int fdbh_btnb_confirm = 2131427590;

			// aapt resource value: 0x7f0b0204
			public const int fdbh_eat_after = 2131427844;

			// aapt resource value: 0x7f0b0205
			public const int fdbh_eat_before = 2131427845;

			// aapt resource value: 0x7f0b0206
			public const int fdbh_eat_change = 2131427846;

			// aapt resource value: 0x7f0b0207
			public const int fdbh_eat_status = 2131427847;

			// aapt resource value: 0x7f0b0104
			public const int fdbh_gas = 2131427588;

			// aapt resource value: 0x7f0b0103
			public const int fdbh_gas_limit = 2131427587;

			// aapt resource value: 0x7f0b0208
			public const int fdbh_left_price_tv = 2131427848;

			// aapt resource value: 0x7f0b0101
			public const int fdbh_low_price = 2131427585;

			// aapt resource value: 0x7f0b0209
			public const int fdbh_progressbar_after = 2131427849;

			// aapt resource value: 0x7f0b020a
			public const int fdbh_progressbar_before = 2131427850;

			// aapt resource value: 0x7f0b0102
			public const int fdbh_time = 2131427586;

			// aapt resource value: 0x7f0b0100
			public const int fdbh_top_price = 2131427584;

			// aapt resource value: 0x7f0b00fe
			public const int fddo_order = 2131427582;

			// aapt resource value: 0x7f0b0111
			public const int fddo_order_sta = 2131427601;

			// aapt resource value: 0x7f0b0116
			public const int fds_birth = 2131427606;

			// aapt resource value: 0x7f0b0117
			public const int fds_fox_sync_num = 2131427607;

			// aapt resource value: 0x7f0b0115
			public const int fds_progress = 2131427605;

			// aapt resource value: 0x7f0b0114
			public const int fds_sync_status = 2131427604;

			// aapt resource value: 0x7f0b011e
			public const int fdv_wallet_balance = 2131427614;

			// aapt resource value: 0x7f0b020b
			public const int fdvp_bg_color_1 = 2131427851;

			// aapt resource value: 0x7f0b020c
			public const int fdvp_bg_color_2 = 2131427852;

			// aapt resource value: 0x7f0b020d
			public const int fdvp_bg_color_3 = 2131427853;

			// aapt resource value: 0x7f0b020e
			public const int fdvp_birth_handwork_status = 2131427854;

			// aapt resource value: 0x7f0b020f
			public const int fdvp_birth_handwork_status_mother = 2131427855;

			// aapt resource value: 0x7f0b0210
			public const int fdvp_cancel = 2131427856;

			// aapt resource value: 0x7f0b0211
			public const int fdvp_dialog_view = 2131427857;

			// aapt resource value: 0x7f0b0212
			public const int fdvp_fox_name = 2131427858;

			// aapt resource value: 0x7f0b0213
			public const int fdvp_fox_name_mother = 2131427859;

			// aapt resource value: 0x7f0b0214
			public const int fdvp_fox_price = 2131427860;

			// aapt resource value: 0x7f0b00f9
			public const int fdvp_gas = 2131427577;

			// aapt resource value: 0x7f0b00f8
			public const int fdvp_gas_limit = 2131427576;

			// aapt resource value: 0x7f0b0215
			public const int fdvp_head_icon = 2131427861;

			// aapt resource value: 0x7f0b0216
			public const int fdvp_head_icon_mother = 2131427862;

			// aapt resource value: 0x7f0b0217
			public const int fdvp_pay = 2131427863;

			// aapt resource value: 0x7f0b0218
			public const int fdvp_plank_1 = 2131427864;

			// aapt resource value: 0x7f0b0219
			public const int fdvp_plank_2 = 2131427865;

			// aapt resource value: 0x7f0b021a
			public const int fdvp_plank_3 = 2131427866;

			// aapt resource value: 0x7f0b021b
			public const int feed_dialog_view = 2131427867;

			// aapt resource value: 0x7f0b012c
			public const int ffpb_birth_can = 2131427628;

			// aapt resource value: 0x7f0b012b
			public const int ffpb_birth_waiting = 2131427627;

			// aapt resource value: 0x7f0b0131
			public const int ffpb_child_text = 2131427633;

			// aapt resource value: 0x7f0b012d
			public const int ffpb_father_img = 2131427629;

			// aapt resource value: 0x7f0b012e
			public const int ffpb_father_text = 2131427630;

			// aapt resource value: 0x7f0b012a
			public const int ffpb_isgestating = 2131427626;

			// aapt resource value: 0x7f0b012f
			public const int ffpb_mother_img = 2131427631;

			// aapt resource value: 0x7f0b0130
			public const int ffpb_mother_text = 2131427632;

			// aapt resource value: 0x7f0b0129
			public const int ffpb_status = 2131427625;

			// aapt resource value: 0x7f0b0128
			public const int ffpb_time = 2131427624;

			// aapt resource value: 0x7f0b0127
			public const int ffpb_top_img = 2131427623;

			// aapt resource value: 0x7f0b0139
			public const int ffpdl_birth = 2131427641;

			// aapt resource value: 0x7f0b0138
			public const int ffpdl_papa = 2131427640;

			// aapt resource value: 0x7f0b0137
			public const int ffpdl_sell = 2131427639;

			// aapt resource value: 0x7f0b013b
			public const int ffpf_feed_feed = 2131427643;

			// aapt resource value: 0x7f0b021c
			public const int ffpf_feed_linear = 2131427868;

			// aapt resource value: 0x7f0b013a
			public const int ffpf_feed_price = 2131427642;

			// aapt resource value: 0x7f0b013c
			public const int ffv_prepare_travelling_bag = 2131427644;

			// aapt resource value: 0x7f0b0050
			public const int fill = 2131427408;

			// aapt resource value: 0x7f0b0051
			public const int fill_horizontal = 2131427409;

			// aapt resource value: 0x7f0b0048
			public const int fill_vertical = 2131427400;

			// aapt resource value: 0x7f0b0054
			public const int @fixed = 2131427412;

			// aapt resource value: 0x7f0b00f0
			public const int flash_card_question = 2131427568;

			// aapt resource value: 0x7f0b021d
			public const int fm_recyclerView = 2131427869;

			// aapt resource value: 0x7f0b0184
			public const int foot_container = 2131427716;

			// aapt resource value: 0x7f0b021e
			public const int footer_load_text = 2131427870;

			// aapt resource value: 0x7f0b0182
			public const int footer_pb_view = 2131427714;

			// aapt resource value: 0x7f0b0183
			public const int footer_text_view = 2131427715;

			// aapt resource value: 0x7f0b0058
			public const int forever = 2131427416;

			// aapt resource value: 0x7f0b021f
			public const int forget_pwd_ls = 2131427871;

			// aapt resource value: 0x7f0b0220
			public const int foxMyoperat_swipe_refresh_layout = 2131427872;

			// aapt resource value: 0x7f0b0221
			public const int foxMyoperaty_recyclerView = 2131427873;

			// aapt resource value: 0x7f0b01aa
			public const int fox_acti = 2131427754;

			// aapt resource value: 0x7f0b00be
			public const int fox_balance = 2131427518;

			// aapt resource value: 0x7f0b00cb
			public const int fox_begain_experience = 2131427531;

			// aapt resource value: 0x7f0b00c5
			public const int fox_buy = 2131427525;

			// aapt resource value: 0x7f0b0124
			public const int fox_charm_num = 2131427620;

			// aapt resource value: 0x7f0b0176
			public const int fox_copy = 2131427702;

			// aapt resource value: 0x7f0b0157
			public const int fox_data_left = 2131427671;

			// aapt resource value: 0x7f0b0158
			public const int fox_data_right = 2131427672;

			// aapt resource value: 0x7f0b00fd
			public const int fox_deal = 2131427581;

			// aapt resource value: 0x7f0b00c4
			public const int fox_deal_price = 2131427524;

			// aapt resource value: 0x7f0b0170
			public const int fox_do = 2131427696;

			// aapt resource value: 0x7f0b010a
			public const int fox_eat_from = 2131427594;

			// aapt resource value: 0x7f0b0108
			public const int fox_eat_status = 2131427592;

			// aapt resource value: 0x7f0b0109
			public const int fox_eat_status_mark = 2131427593;

			// aapt resource value: 0x7f0b010b
			public const int fox_eat_to = 2131427595;

			// aapt resource value: 0x7f0b0120
			public const int fox_edit = 2131427616;

			// aapt resource value: 0x7f0b0110
			public const int fox_gas = 2131427600;

			// aapt resource value: 0x7f0b0122
			public const int fox_gens = 2131427618;

			// aapt resource value: 0x7f0b01ac
			public const int fox_go_activ = 2131427756;

			// aapt resource value: 0x7f0b01ab
			public const int fox_go_invite = 2131427755;

			// aapt resource value: 0x7f0b014f
			public const int fox_harvest_baoji = 2131427663;

			// aapt resource value: 0x7f0b0151
			public const int fox_harvest_leibie = 2131427665;

			// aapt resource value: 0x7f0b014e
			public const int fox_harvest_shengyu = 2131427662;

			// aapt resource value: 0x7f0b014c
			public const int fox_harvest_shijian = 2131427660;

			// aapt resource value: 0x7f0b0150
			public const int fox_harvest_shouyi = 2131427664;

			// aapt resource value: 0x7f0b014d
			public const int fox_harvest_weiyang = 2131427661;

			// aapt resource value: 0x7f0b0152
			public const int fox_harvest_zhuangtai = 2131427666;

			// aapt resource value: 0x7f0b016b
			public const int fox_icon = 2131427691;

			// aapt resource value: 0x7f0b0123
			public const int fox_img = 2131427619;

			// aapt resource value: 0x7f0b00a5
			public const int fox_img_else = 2131427493;

			// aapt resource value: 0x7f0b00a1
			public const int fox_invite_btn = 2131427489;

			// aapt resource value: 0x7f0b0222
			public const int fox_invite_list = 2131427874;

			// aapt resource value: 0x7f0b00a6
			public const int fox_invite_marks = 2131427494;

			// aapt resource value: 0x7f0b00a0
			public const int fox_invite_surplus_num = 2131427488;

			// aapt resource value: 0x7f0b00a2
			public const int fox_invite_surplus_person = 2131427490;

			// aapt resource value: 0x7f0b0223
			public const int fox_invite_swipe = 2131427875;

			// aapt resource value: 0x7f0b016a
			public const int fox_lay = 2131427690;

			// aapt resource value: 0x7f0b0177
			public const int fox_look = 2131427703;

			// aapt resource value: 0x7f0b01ad
			public const int fox_maket_asycn = 2131427757;

			// aapt resource value: 0x7f0b00b5
			public const int fox_maket_gens_lay = 2131427509;

			// aapt resource value: 0x7f0b0224
			public const int fox_maket_gens_lay_recy = 2131427876;

			// aapt resource value: 0x7f0b0225
			public const int fox_maket_gens_recyclerView = 2131427877;

			// aapt resource value: 0x7f0b00b6
			public const int fox_maket_gens_reycle = 2131427510;

			// aapt resource value: 0x7f0b00b8
			public const int fox_maket_kong_recy = 2131427512;

			// aapt resource value: 0x7f0b00bd
			public const int fox_maket_none_lay = 2131427517;

			// aapt resource value: 0x7f0b0226
			public const int fox_maket_property_choice = 2131427878;

			// aapt resource value: 0x7f0b00b9
			public const int fox_maket_property_choice_lay = 2131427513;

			// aapt resource value: 0x7f0b0227
			public const int fox_maket_property_choice_lay_recy = 2131427879;

			// aapt resource value: 0x7f0b00ba
			public const int fox_maket_property_choice_recy = 2131427514;

			// aapt resource value: 0x7f0b0228
			public const int fox_maket_property_recyclerView = 2131427880;

			// aapt resource value: 0x7f0b00b7
			public const int fox_maket_search_lay = 2131427511;

			// aapt resource value: 0x7f0b0229
			public const int fox_maket_search_lay_recy1 = 2131427881;

			// aapt resource value: 0x7f0b022a
			public const int fox_maket_search_recyclerView = 2131427882;

			// aapt resource value: 0x7f0b00bb
			public const int fox_maket_sort_choice_lay = 2131427515;

			// aapt resource value: 0x7f0b022b
			public const int fox_maket_sort_choice_lay_recy = 2131427883;

			// aapt resource value: 0x7f0b00bc
			public const int fox_maket_sort_choice_recy = 2131427516;

			// aapt resource value: 0x7f0b022c
			public const int fox_maket_sort_recyclerView = 2131427884;

			// aapt resource value: 0x7f0b022d
			public const int fox_mar_gens_recyclerview = 2131427885;

			// aapt resource value: 0x7f0b022e
			public const int fox_mar_pro_recyclerview = 2131427886;

			// aapt resource value: 0x7f0b022f
			public const int fox_mar_vp1_recyclerview = 2131427887;

			// aapt resource value: 0x7f0b0230
			public const int fox_market_gens_recyclerview = 2131427888;

			// aapt resource value: 0x7f0b00aa
			public const int fox_market_screen_one_img = 2131427498;

			// aapt resource value: 0x7f0b00a9
			public const int fox_market_screen_one_text = 2131427497;

			// aapt resource value: 0x7f0b00b0
			public const int fox_market_screen_sort_img = 2131427504;

			// aapt resource value: 0x7f0b00af
			public const int fox_market_screen_sort_text = 2131427503;

			// aapt resource value: 0x7f0b00b3
			public const int fox_market_screen_three_img = 2131427507;

			// aapt resource value: 0x7f0b00b2
			public const int fox_market_screen_three_text = 2131427506;

			// aapt resource value: 0x7f0b00ad
			public const int fox_market_screen_two_img = 2131427501;

			// aapt resource value: 0x7f0b00ac
			public const int fox_market_screen_two_text = 2131427500;

			// aapt resource value: 0x7f0b00b4
			public const int fox_market_searh_btm = 2131427508;

			// aapt resource value: 0x7f0b0231
			public const int fox_market_sort_recyclerview = 2131427889;

			// aapt resource value: 0x7f0b00a8
			public const int fox_market_top_gens_lay = 2131427496;

			// aapt resource value: 0x7f0b0232
			public const int fox_market_top_layout = 2131427890;

			// aapt resource value: 0x7f0b00ab
			public const int fox_market_top_property_lay = 2131427499;

			// aapt resource value: 0x7f0b00b1
			public const int fox_market_top_search_lay = 2131427505;

			// aapt resource value: 0x7f0b00ae
			public const int fox_market_top_sort_lay = 2131427502;

			// aapt resource value: 0x7f0b016f
			public const int fox_marks = 2131427695;

			// aapt resource value: 0x7f0b0233
			public const int fox_mine_bond_toolbar = 2131427891;

			// aapt resource value: 0x7f0b0156
			public const int fox_mine_choice_arrow = 2131427670;

			// aapt resource value: 0x7f0b0153
			public const int fox_mine_choice_img = 2131427667;

			// aapt resource value: 0x7f0b0155
			public const int fox_mine_choice_marks = 2131427669;

			// aapt resource value: 0x7f0b0154
			public const int fox_mine_choice_text = 2131427668;

			// aapt resource value: 0x7f0b0121
			public const int fox_name = 2131427617;

			// aapt resource value: 0x7f0b01a8
			public const int fox_no_default = 2131427752;

			// aapt resource value: 0x7f0b0126
			public const int fox_no_operation = 2131427622;

			// aapt resource value: 0x7f0b010f
			public const int fox_oper = 2131427599;

			// aapt resource value: 0x7f0b0174
			public const int fox_order = 2131427700;

			// aapt resource value: 0x7f0b0234
			public const int fox_pro_rv = 2131427892;

			// aapt resource value: 0x7f0b0159
			public const int fox_property_name = 2131427673;

			// aapt resource value: 0x7f0b015a
			public const int fox_property_num = 2131427674;

			// aapt resource value: 0x7f0b010c
			public const int fox_property_progress = 2131427596;

			// aapt resource value: 0x7f0b010d
			public const int fox_property_progress_tranp = 2131427597;

			// aapt resource value: 0x7f0b0235
			public const int fox_prosult_recyclerview = 2131427893;

			// aapt resource value: 0x7f0b0236
			public const int fox_protrol_text = 2131427894;

			// aapt resource value: 0x7f0b0237
			public const int fox_recyle_top_head_text = 2131427895;

			// aapt resource value: 0x7f0b0175
			public const int fox_status = 2131427701;

			// aapt resource value: 0x7f0b016d
			public const int fox_stu = 2131427693;

			// aapt resource value: 0x7f0b01e5
			public const int fox_switch = 2131427813;

			// aapt resource value: 0x7f0b01df
			public const int fox_sync = 2131427807;

			// aapt resource value: 0x7f0b016c
			public const int fox_text = 2131427692;

			// aapt resource value: 0x7f0b008e
			public const int fox_time = 2131427470;

			// aapt resource value: 0x7f0b016e
			public const int fox_title = 2131427694;

			// aapt resource value: 0x7f0b01b5
			public const int fox_tokenid_edit = 2131427765;

			// aapt resource value: 0x7f0b01b6
			public const int fox_tokenid_search = 2131427766;

			// aapt resource value: 0x7f0b0238
			public const int fox_toolbar = 2131427896;

			// aapt resource value: 0x7f0b01d6
			public const int fox_top_cprice = 2131427798;

			// aapt resource value: 0x7f0b0173
			public const int fox_top_name = 2131427699;

			// aapt resource value: 0x7f0b0172
			public const int fox_top_status = 2131427698;

			// aapt resource value: 0x7f0b0171
			public const int fox_top_time = 2131427697;

			// aapt resource value: 0x7f0b0239
			public const int fox_top_to_low_chartView = 2131427897;

			// aapt resource value: 0x7f0b01d8
			public const int fox_top_to_low_price = 2131427800;

			// aapt resource value: 0x7f0b015c
			public const int fox_vagrancy_content = 2131427676;

			// aapt resource value: 0x7f0b015e
			public const int fox_vagrancy_gift = 2131427678;

			// aapt resource value: 0x7f0b015d
			public const int fox_vagrancy_open = 2131427677;

			// aapt resource value: 0x7f0b015b
			public const int fox_vagrancy_time = 2131427675;

			// aapt resource value: 0x7f0b023a
			public const int foxlist_recyclerView = 2131427898;

			// aapt resource value: 0x7f0b023b
			public const int foxlist_swipeRefreshLayout = 2131427899;

			// aapt resource value: 0x7f0b023c
			public const int fpf_tablayout = 2131427900;

			// aapt resource value: 0x7f0b023d
			public const int fpf_viewpager = 2131427901;

			// aapt resource value: 0x7f0b023e
			public const int fragment_main_recyclerview = 2131427902;

			// aapt resource value: 0x7f0b023f
			public const int fragment_main_refreshlayout = 2131427903;

			// aapt resource value: 0x7f0b0240
			public const int get_code_een = 2131427904;

			// aapt resource value: 0x7f0b000a
			public const int ghost_view = 2131427338;

			// aapt resource value: 0x7f0b0181
			public const int head_container = 2131427713;

			// aapt resource value: 0x7f0b0005
			public const int home = 2131427333;

			// aapt resource value: 0x7f0b0021
			public const int homeAsUp = 2131427361;

			// aapt resource value: 0x7f0b01e1
			public const int i_backup = 2131427809;

			// aapt resource value: 0x7f0b01e3
			public const int i_favor = 2131427811;

			// aapt resource value: 0x7f0b01e2
			public const int i_friends = 2131427810;

			// aapt resource value: 0x7f0b01e4
			public const int i_harvest = 2131427812;

			// aapt resource value: 0x7f0b01e0
			public const int i_music = 2131427808;

			// aapt resource value: 0x7f0b0062
			public const int icon = 2131427426;

			// aapt resource value: 0x7f0b01c8
			public const int icon_group = 2131427784;

			// aapt resource value: 0x7f0b0241
			public const int id_recyclerview = 2131427905;

			// aapt resource value: 0x7f0b0242
			public const int id_swiperefreshlayout = 2131427906;

			// aapt resource value: 0x7f0b0096
			public const int identify_code = 2131427478;

			// aapt resource value: 0x7f0b003a
			public const int ifRoom = 2131427386;

			// aapt resource value: 0x7f0b0147
			public const int ifa_fox_dot_lay = 2131427655;

			// aapt resource value: 0x7f0b0148
			public const int ifa_fox_status_img = 2131427656;

			// aapt resource value: 0x7f0b0149
			public const int iff_dot = 2131427657;

			// aapt resource value: 0x7f0b0146
			public const int iff_fox_liulang = 2131427654;

			// aapt resource value: 0x7f0b0145
			public const int iff_fox_name = 2131427653;

			// aapt resource value: 0x7f0b014a
			public const int iff_fox_status = 2131427658;

			// aapt resource value: 0x7f0b0144
			public const int iff_generation_num = 2131427652;

			// aapt resource value: 0x7f0b0143
			public const int iff_head_icon = 2131427651;

			// aapt resource value: 0x7f0b014b
			public const int ifh_bg = 2131427659;

			// aapt resource value: 0x7f0b0243
			public const int im_btn_arena = 2131427907;

			// aapt resource value: 0x7f0b0244
			public const int im_btn_lottery = 2131427908;

			// aapt resource value: 0x7f0b0245
			public const int im_btn_priceless_treasures = 2131427909;

			// aapt resource value: 0x7f0b0246
			public const int im_btn_sales_room = 2131427910;

			// aapt resource value: 0x7f0b005f
			public const int image = 2131427423;

			// aapt resource value: 0x7f0b0247
			public const int imageView_guide = 2131427911;

			// aapt resource value: 0x7f0b017f
			public const int img = 2131427711;

			// aapt resource value: 0x7f0b0140
			public const int img_err = 2131427648;

			// aapt resource value: 0x7f0b0142
			public const int img_progress = 2131427650;

			// aapt resource value: 0x7f0b0248
			public const int img_wallrt_create = 2131427912;

			// aapt resource value: 0x7f0b01c4
			public const int info = 2131427780;

			// aapt resource value: 0x7f0b0059
			public const int italic = 2131427417;

			// aapt resource value: 0x7f0b017b
			public const int item_icon = 2131427707;

			// aapt resource value: 0x7f0b0000
			public const int item_touch_helper_previous_elevation = 2131427328;

			// aapt resource value: 0x7f0b0249
			public const int iv_item_fox_head = 2131427913;

			// aapt resource value: 0x7f0b024a
			public const int iv_loading_img = 2131427914;

			// aapt resource value: 0x7f0b01db
			public const int iv_progress = 2131427803;

			// aapt resource value: 0x7f0b017d
			public const int iwm_address = 2131427709;

			// aapt resource value: 0x7f0b017e
			public const int iwm_amount = 2131427710;

			// aapt resource value: 0x7f0b017c
			public const int iwm_name = 2131427708;

			// aapt resource value: 0x7f0b00e3
			public const int largeLabel = 2131427555;

			// aapt resource value: 0x7f0b0049
			public const int left = 2131427401;

			// aapt resource value: 0x7f0b0017
			public const int line1 = 2131427351;

			// aapt resource value: 0x7f0b0018
			public const int line3 = 2131427352;

			// aapt resource value: 0x7f0b001d
			public const int listMode = 2131427357;

			// aapt resource value: 0x7f0b0061
			public const int list_item = 2131427425;

			// aapt resource value: 0x7f0b013f
			public const int ll_error_refresh = 2131427647;

			// aapt resource value: 0x7f0b0141
			public const int ll_progress_bar = 2131427649;

			// aapt resource value: 0x7f0b013d
			public const int ll_root = 2131427645;

			// aapt resource value: 0x7f0b024b
			public const int ll_wallet_balance_tv = 2131427915;

			// aapt resource value: 0x7f0b018b
			public const int loadingImage = 2131427723;

			// aapt resource value: 0x7f0b0189
			public const int loadingProgressBar = 2131427721;

			// aapt resource value: 0x7f0b018c
			public const int loadingProgressWheel = 2131427724;

			// aapt resource value: 0x7f0b024c
			public const int loading_txt = 2131427916;

			// aapt resource value: 0x7f0b0094
			public const int login_account = 2131427476;

			// aapt resource value: 0x7f0b00a7
			public const int login_forget_pass = 2131427495;

			// aapt resource value: 0x7f0b00c1
			public const int login_invite = 2131427521;

			// aapt resource value: 0x7f0b0098
			public const int login_pass = 2131427480;

			// aapt resource value: 0x7f0b0099
			public const int login_pass_again = 2131427481;

			// aapt resource value: 0x7f0b0097
			public const int login_submit = 2131427479;

			// aapt resource value: 0x7f0b0095
			public const int login_verf = 2131427477;

			// aapt resource value: 0x7f0b009c
			public const int ly_content = 2131427484;

			// aapt resource value: 0x7f0b009a
			public const int ly_top_bar = 2131427482;

			// aapt resource value: 0x7f0b024d
			public const int marcket_swipe_refresh_layout = 2131427917;

			// aapt resource value: 0x7f0b024e
			public const int market_gens_choice_recyclerview = 2131427918;

			// aapt resource value: 0x7f0b0164
			public const int market_left_birth_progress = 2131427684;

			// aapt resource value: 0x7f0b0165
			public const int market_left_birth_text = 2131427685;

			// aapt resource value: 0x7f0b0161
			public const int market_left_gens = 2131427681;

			// aapt resource value: 0x7f0b0166
			public const int market_left_grow_fortune_progress = 2131427686;

			// aapt resource value: 0x7f0b0167
			public const int market_left_grow_fortune_text = 2131427687;

			// aapt resource value: 0x7f0b0162
			public const int market_left_grow_up_progress = 2131427682;

			// aapt resource value: 0x7f0b0163
			public const int market_left_grow_up_text = 2131427683;

			// aapt resource value: 0x7f0b0160
			public const int market_left_id = 2131427680;

			// aapt resource value: 0x7f0b015f
			public const int market_left_img = 2131427679;

			// aapt resource value: 0x7f0b0168
			public const int market_left_price = 2131427688;

			// aapt resource value: 0x7f0b024f
			public const int market_property_choice_recyclerview = 2131427919;

			// aapt resource value: 0x7f0b0169
			public const int market_right_img = 2131427689;

			// aapt resource value: 0x7f0b01dd
			public const int masked = 2131427805;

			// aapt resource value: 0x7f0b01bd
			public const int media_actions = 2131427773;

			// aapt resource value: 0x7f0b01de
			public const int menu_settings = 2131427806;

			// aapt resource value: 0x7f0b01da
			public const int message = 2131427802;

			// aapt resource value: 0x7f0b0250
			public const int mf_login_exit = 2131427920;

			// aapt resource value: 0x7f0b0251
			public const int mf_user_phone = 2131427921;

			// aapt resource value: 0x7f0b0031
			public const int middle = 2131427377;

			// aapt resource value: 0x7f0b0252
			public const int mine_header_bg = 2131427922;

			// aapt resource value: 0x7f0b01ae
			public const int mine_header_icon = 2131427758;

			// aapt resource value: 0x7f0b01af
			public const int mine_phone = 2131427759;

			// aapt resource value: 0x7f0b0053
			public const int mini = 2131427411;

			// aapt resource value: 0x7f0b0253
			public const int mobil_edit_een = 2131427923;

			// aapt resource value: 0x7f0b0199
			public const int mr_art = 2131427737;

			// aapt resource value: 0x7f0b018e
			public const int mr_chooser_list = 2131427726;

			// aapt resource value: 0x7f0b0191
			public const int mr_chooser_route_desc = 2131427729;

			// aapt resource value: 0x7f0b018f
			public const int mr_chooser_route_icon = 2131427727;

			// aapt resource value: 0x7f0b0190
			public const int mr_chooser_route_name = 2131427728;

			// aapt resource value: 0x7f0b018d
			public const int mr_chooser_title = 2131427725;

			// aapt resource value: 0x7f0b0196
			public const int mr_close = 2131427734;

			// aapt resource value: 0x7f0b019c
			public const int mr_control_divider = 2131427740;

			// aapt resource value: 0x7f0b01a2
			public const int mr_control_playback_ctrl = 2131427746;

			// aapt resource value: 0x7f0b01a5
			public const int mr_control_subtitle = 2131427749;

			// aapt resource value: 0x7f0b01a4
			public const int mr_control_title = 2131427748;

			// aapt resource value: 0x7f0b01a3
			public const int mr_control_title_container = 2131427747;

			// aapt resource value: 0x7f0b0197
			public const int mr_custom_control = 2131427735;

			// aapt resource value: 0x7f0b0198
			public const int mr_default_control = 2131427736;

			// aapt resource value: 0x7f0b0193
			public const int mr_dialog_area = 2131427731;

			// aapt resource value: 0x7f0b0192
			public const int mr_expandable_area = 2131427730;

			// aapt resource value: 0x7f0b01a6
			public const int mr_group_expand_collapse = 2131427750;

			// aapt resource value: 0x7f0b019a
			public const int mr_media_main_control = 2131427738;

			// aapt resource value: 0x7f0b0195
			public const int mr_name = 2131427733;

			// aapt resource value: 0x7f0b019b
			public const int mr_playback_control = 2131427739;

			// aapt resource value: 0x7f0b0194
			public const int mr_title_bar = 2131427732;

			// aapt resource value: 0x7f0b019d
			public const int mr_volume_control = 2131427741;

			// aapt resource value: 0x7f0b019e
			public const int mr_volume_group_list = 2131427742;

			// aapt resource value: 0x7f0b01a0
			public const int mr_volume_item_icon = 2131427744;

			// aapt resource value: 0x7f0b01a1
			public const int mr_volume_slider = 2131427745;

			// aapt resource value: 0x7f0b0180
			public const int msg = 2131427712;

			// aapt resource value: 0x7f0b0028
			public const int multiply = 2131427368;

			// aapt resource value: 0x7f0b00ea
			public const int navigation_header_container = 2131427562;

			// aapt resource value: 0x7f0b003b
			public const int never = 2131427387;

			// aapt resource value: 0x7f0b0134
			public const int nff_no_data = 2131427636;

			// aapt resource value: 0x7f0b01a9
			public const int nff_no_data_btm = 2131427753;

			// aapt resource value: 0x7f0b0254
			public const int nff_no_data_tv = 2131427924;

			// aapt resource value: 0x7f0b01a7
			public const int nff_no_fox = 2131427751;

			// aapt resource value: 0x7f0b0022
			public const int none = 2131427362;

			// aapt resource value: 0x7f0b001e
			public const int normal = 2131427358;

			// aapt resource value: 0x7f0b01c6
			public const int notification_background = 2131427782;

			// aapt resource value: 0x7f0b01c0
			public const int notification_main_column = 2131427776;

			// aapt resource value: 0x7f0b01bf
			public const int notification_main_column_container = 2131427775;

			// aapt resource value: 0x7f0b004c
			public const int parallax = 2131427404;

			// aapt resource value: 0x7f0b0065
			public const int parentPanel = 2131427429;

			// aapt resource value: 0x7f0b000b
			public const int parent_matrix = 2131427339;

			// aapt resource value: 0x7f0b0185
			public const int pb_view = 2131427717;

			// aapt resource value: 0x7f0b004d
			public const int pin = 2131427405;

			// aapt resource value: 0x7f0b010e
			public const int progressBar1 = 2131427598;

			// aapt resource value: 0x7f0b0179
			public const int progressBar_loadmMore = 2131427705;

			// aapt resource value: 0x7f0b0006
			public const int progress_circular = 2131427334;

			// aapt resource value: 0x7f0b0007
			public const int progress_horizontal = 2131427335;

			// aapt resource value: 0x7f0b00c0
			public const int proto_text = 2131427520;

			// aapt resource value: 0x7f0b0255
			public const int pwd_edit_ls = 2131427925;

			// aapt resource value: 0x7f0b0256
			public const int pwd_een = 2131427926;

			// aapt resource value: 0x7f0b0075
			public const int radio = 2131427445;

			// aapt resource value: 0x7f0b0257
			public const int rcview = 2131427927;

			// aapt resource value: 0x7f0b00a4
			public const int recyclerView = 2131427492;

			// aapt resource value: 0x7f0b0135
			public const int recyclerView1 = 2131427637;

			// aapt resource value: 0x7f0b0136
			public const int recyclerView2 = 2131427638;

			// aapt resource value: 0x7f0b0258
			public const int recyclerViewff = 2131427928;

			// aapt resource value: 0x7f0b027a
			public const int regist = 2131427962;
			
			// aapt resource value: 0x7f0b0259
			public const int rel1 = 2131427929;

			// aapt resource value: 0x7f0b025a
			public const int rel2 = 2131427930;

			// aapt resource value: 0x7f0b025b
			public const int repwd_een = 2131427931;

			// aapt resource value: 0x7f0b004a
			public const int right = 2131427402;

			// aapt resource value: 0x7f0b01c5
			public const int right_icon = 2131427781;

			// aapt resource value: 0x7f0b01c1
			public const int right_side = 2131427777;

			// aapt resource value: 0x7f0b013e
			public const int rl_content_part = 2131427646;

			// aapt resource value: 0x7f0b0091
			public const int rl_root = 2131427473;

			// aapt resource value: 0x7f0b000c
			public const int save_image_matrix = 2131427340;

			// aapt resource value: 0x7f0b000d
			public const int save_non_transition_alpha = 2131427341;

			// aapt resource value: 0x7f0b000e
			public const int save_scale_type = 2131427342;

			// aapt resource value: 0x7f0b0029
			public const int screen = 2131427369;

			// aapt resource value: 0x7f0b0042
			public const int scroll = 2131427394;

			// aapt resource value: 0x7f0b006b
			public const int scrollIndicatorDown = 2131427435;

			// aapt resource value: 0x7f0b0067
			public const int scrollIndicatorUp = 2131427431;

			// aapt resource value: 0x7f0b0068
			public const int scrollView = 2131427432;

			// aapt resource value: 0x7f0b0055
			public const int scrollable = 2131427413;

			// aapt resource value: 0x7f0b01cd
			public const int searchTextView = 2131427789;

			// aapt resource value: 0x7f0b0080
			public const int search_badge = 2131427456;

			// aapt resource value: 0x7f0b007f
			public const int search_bar = 2131427455;

			// aapt resource value: 0x7f0b0081
			public const int search_button = 2131427457;

			// aapt resource value: 0x7f0b0086
			public const int search_close_btn = 2131427462;

			// aapt resource value: 0x7f0b0082
			public const int search_edit_frame = 2131427458;

			// aapt resource value: 0x7f0b0088
			public const int search_go_btn = 2131427464;

			// aapt resource value: 0x7f0b01ca
			public const int search_layout = 2131427786;

			// aapt resource value: 0x7f0b0083
			public const int search_mag_icon = 2131427459;

			// aapt resource value: 0x7f0b0084
			public const int search_plate = 2131427460;

			// aapt resource value: 0x7f0b0085
			public const int search_src_text = 2131427461;

			// aapt resource value: 0x7f0b01cc
			public const int search_top_bar = 2131427788;

			// aapt resource value: 0x7f0b0089
			public const int search_voice_btn = 2131427465;

			// aapt resource value: 0x7f0b008a
			public const int select_dialog_listview = 2131427466;

			// aapt resource value: 0x7f0b0074
			public const int shortcut = 2131427444;

			// aapt resource value: 0x7f0b0023
			public const int showCustom = 2131427363;

			// aapt resource value: 0x7f0b0024
			public const int showHome = 2131427364;

			// aapt resource value: 0x7f0b0025
			public const int showTitle = 2131427365;

			// aapt resource value: 0x7f0b01d9
			public const int sliding_tabs = 2131427801;

			// aapt resource value: 0x7f0b00e2
			public const int smallLabel = 2131427554;

			// aapt resource value: 0x7f0b00e9
			public const int snackbar_action = 2131427561;

			// aapt resource value: 0x7f0b00e8
			public const int snackbar_text = 2131427560;

			// aapt resource value: 0x7f0b0043
			public const int snap = 2131427395;

			// aapt resource value: 0x7f0b0064
			public const int spacer = 2131427428;

			// aapt resource value: 0x7f0b0008
			public const int split_action_bar = 2131427336;

			// aapt resource value: 0x7f0b002a
			public const int src_atop = 2131427370;

			// aapt resource value: 0x7f0b002b
			public const int src_in = 2131427371;

			// aapt resource value: 0x7f0b002c
			public const int src_over = 2131427372;

			// aapt resource value: 0x7f0b025c
			public const int srl_view = 2131427932;

			// aapt resource value: 0x7f0b004b
			public const int start = 2131427403;

			// aapt resource value: 0x7f0b01bc
			public const int status_bar_latest_event_content = 2131427772;

			// aapt resource value: 0x7f0b0076
			public const int submenuarrow = 2131427446;

			// aapt resource value: 0x7f0b0087
			public const int submit_area = 2131427463;

			// aapt resource value: 0x7f0b025d
			public const int submit_btn_een = 2131427933;

			// aapt resource value: 0x7f0b025e
			public const int submit_btn_ls = 2131427934;

			// aapt resource value: 0x7f0b01d3
			public const int suggestion_icon = 2131427795;

			// aapt resource value: 0x7f0b01d1
			public const int suggestion_list = 2131427793;

			// aapt resource value: 0x7f0b01d2
			public const int suggestion_text = 2131427794;

			// aapt resource value: 0x7f0b025f
			public const int swipeRefresh = 2131427935;

			// aapt resource value: 0x7f0b00a3
			public const int swipeRefreshLayout = 2131427491;

			// aapt resource value: 0x7f0b0260
			public const int swiperefreshlayout = 2131427936;

			// aapt resource value: 0x7f0b0261
			public const int tabLayout = 2131427937;

			// aapt resource value: 0x7f0b009b
			public const int tabMain = 2131427483;

			// aapt resource value: 0x7f0b001f
			public const int tabMode = 2131427359;

			// aapt resource value: 0x7f0b0262
			public const int tabs = 2131427938;

			// aapt resource value: 0x7f0b0019
			public const int tag_transition_group = 2131427353;

			// aapt resource value: 0x7f0b001a
			public const int text = 2131427354;

			// aapt resource value: 0x7f0b001b
			public const int text2 = 2131427355;

			// aapt resource value: 0x7f0b006a
			public const int textSpacerNoButtons = 2131427434;

			// aapt resource value: 0x7f0b0069
			public const int textSpacerNoTitle = 2131427433;

			// aapt resource value: 0x7f0b018a
			public const int textViewStatus = 2131427722;

			// aapt resource value: 0x7f0b00ef
			public const int text_input_password_toggle = 2131427567;

			// aapt resource value: 0x7f0b017a
			public const int text_loadmMore = 2131427706;

			// aapt resource value: 0x7f0b0186
			public const int text_view = 2131427718;

			// aapt resource value: 0x7f0b0014
			public const int textinput_counter = 2131427348;

			// aapt resource value: 0x7f0b0015
			public const int textinput_error = 2131427349;

			// aapt resource value: 0x7f0b01d7
			public const int tffd_chartview = 2131427799;

			// aapt resource value: 0x7f0b01d4
			public const int tffd_fox_picture = 2131427796;

			// aapt resource value: 0x7f0b0125
			public const int tfrd_birth_num = 2131427621;

			// aapt resource value: 0x7f0b01d5
			public const int tfrd_charm_num = 2131427797;

			// aapt resource value: 0x7f0b0263
			public const int three_attr1 = 2131427939;

			// aapt resource value: 0x7f0b0264
			public const int three_attr2 = 2131427940;

			// aapt resource value: 0x7f0b01c2
			public const int time = 2131427778;

			// aapt resource value: 0x7f0b001c
			public const int title = 2131427356;

			// aapt resource value: 0x7f0b0071
			public const int titleDividerNoCustom = 2131427441;

			// aapt resource value: 0x7f0b0265
			public const int title_bar = 2131427941;

			// aapt resource value: 0x7f0b006f
			public const int title_template = 2131427439;

			// aapt resource value: 0x7f0b008b
			public const int toolbar = 2131427467;

			// aapt resource value: 0x7f0b003e
			public const int top = 2131427390;

			// aapt resource value: 0x7f0b006e
			public const int topPanel = 2131427438;

			// aapt resource value: 0x7f0b0266
			public const int top_text = 2131427942;

			// aapt resource value: 0x7f0b00e6
			public const int touch_outside = 2131427558;

			// aapt resource value: 0x7f0b000f
			public const int transition_current_scene = 2131427343;

			// aapt resource value: 0x7f0b0010
			public const int transition_layout_save = 2131427344;

			// aapt resource value: 0x7f0b0011
			public const int transition_position = 2131427345;

			// aapt resource value: 0x7f0b0012
			public const int transition_scene_layoutid_cache = 2131427346;

			// aapt resource value: 0x7f0b0013
			public const int transition_transform = 2131427347;

			// aapt resource value: 0x7f0b01cb
			public const int transparent_view = 2131427787;

			// aapt resource value: 0x7f0b00bf
			public const int treasure_withdraw = 2131427519;

			// aapt resource value: 0x7f0b0267
			public const int tv_address_copy = 2131427943;

			// aapt resource value: 0x7f0b0268
			public const int tv_dialog_name = 2131427944;

			// aapt resource value: 0x7f0b0269
			public const int tv_fox_generation = 2131427945;

			// aapt resource value: 0x7f0b026a
			public const int tv_item_fox_generation = 2131427946;

			// aapt resource value: 0x7f0b026b
			public const int tv_item_fox_name = 2131427947;

			// aapt resource value: 0x7f0b026c
			public const int tv_item_fox_status = 2131427948;

			// aapt resource value: 0x7f0b0178
			public const int tv_num = 2131427704;

			// aapt resource value: 0x7f0b026d
			public const int tv_secret_leadout = 2131427949;

			// aapt resource value: 0x7f0b026e
			public const int txt_wallet_memonicWord = 2131427950;

			// aapt resource value: 0x7f0b002d
			public const int uniform = 2131427373;

			// aapt resource value: 0x7f0b0009
			public const int up = 2131427337;

			// aapt resource value: 0x7f0b0026
			public const int useLogo = 2131427366;

			// aapt resource value: 0x7f0b0016
			public const int view_offset_helper = 2131427350;

			// aapt resource value: 0x7f0b026f
			public const int view_pager = 2131427951;

			// aapt resource value: 0x7f0b0270
			public const int viewpage = 2131427952;

			// aapt resource value: 0x7f0b01dc
			public const int visible = 2131427804;

			// aapt resource value: 0x7f0b019f
			public const int volume_item_container = 2131427743;

			// aapt resource value: 0x7f0b0092
			public const int vp = 2131427474;

			// aapt resource value: 0x7f0b0271
			public const int wallet_address = 2131427953;

			// aapt resource value: 0x7f0b00d0
			public const int wallet_address_copy = 2131427536;

			// aapt resource value: 0x7f0b0272
			public const int wallet_amount = 2131427954;

			// aapt resource value: 0x7f0b00c6
			public const int wallet_create = 2131427526;

			// aapt resource value: 0x7f0b00d2
			public const int wallet_delete = 2131427538;

			// aapt resource value: 0x7f0b0273
			public const int wallet_filewalletdetails_wallet_address = 2131427955;

			// aapt resource value: 0x7f0b0274
			public const int wallet_filewalletdetails_wallet_img = 2131427956;

			// aapt resource value: 0x7f0b0275
			public const int wallet_filewalletdetails_wallet_name = 2131427957;

			// aapt resource value: 0x7f0b0276
			public const int wallet_filewalletdetails_wallet_price = 2131427958;

			// aapt resource value: 0x7f0b00d4
			public const int wallet_help_leadin = 2131427540;

			// aapt resource value: 0x7f0b00d3
			public const int wallet_help_leadin_edittext = 2131427539;

			// aapt resource value: 0x7f0b00c7
			public const int wallet_lead_in = 2131427527;

			// aapt resource value: 0x7f0b0277
			public const int wallet_leadin = 2131427959;

			// aapt resource value: 0x7f0b00d7
			public const int wallet_mana_leadin = 2131427543;

			// aapt resource value: 0x7f0b00c9
			public const int wallet_memonic_word = 2131427529;

			// aapt resource value: 0x7f0b00ca
			public const int wallet_memonic_word_copy = 2131427530;

			// aapt resource value: 0x7f0b00c8
			public const int wallet_name = 2131427528;

			// aapt resource value: 0x7f0b0278
			public const int wallet_pic = 2131427960;

			// aapt resource value: 0x7f0b00d6
			public const int wallet_secret_leadin = 2131427542;

			// aapt resource value: 0x7f0b00d5
			public const int wallet_secret_leadin_edittext = 2131427541;

			// aapt resource value: 0x7f0b00d1
			public const int wallet_secret_leadout = 2131427537;

			// aapt resource value: 0x7f0b00d8
			public const int webView1 = 2131427544;

			// aapt resource value: 0x7f0b003c
			public const int withText = 2131427388;

			// aapt resource value: 0x7f0b002e
			public const int wrap_content = 2131427374;

			// aapt resource value: 0x7f0b0279
			public const int wv_web = 2131427961;

			/// <summary>
			/// Runs once per process, before the first instance is created or the first
			/// non-constant static member is used. The fields above are `const`, so their values
			/// are copied into each caller at compile time. Reading `Id.ALT` or any other field
			/// here does not make this constructor run, and the values stay as written whether it
			/// runs or not. Each decimal value equals the hex in the comment above it, laid out as
			/// package byte 0x7f, type byte 0x0b and a 16-bit entry index. For example, 0x7f0b0000
			/// is 2131427328, so `ALT` at 0x7f0b0032 is 2131427328 + 50 = 2131427378. If either
			/// half of a pair is changed, the decimal and hex no longer agree. The fields are
			/// declared in name order, not value order, and nothing here depends on that order.
			/// </summary>
			static Id()
			{
				// This call into the Xamarin.Android runtime is the only setup this class does.
				// Every nested class here makes the same call from its own static constructor, so
				// it can be reached once for each of those classes that is first touched.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// Private and empty, so the class cannot be instantiated from outside. It is reached
			/// only through its constants.
			/// </summary>
			private Id()
			{
			}
		}

		public partial class Integer
		{

			// aapt resource value: 0x7f0c0003
			public const int abc_config_activityDefaultDur = 2131492867;

			// aapt resource value: 0x7f0c0004
			public const int abc_config_activityShortDur = 2131492868;

			// aapt resource value: 0x7f0c0005
			public const int cancel_button_image_alpha = 2131492869;

			// aapt resource value: 0x7f0c0006
			public const int config_tooltipAnimTime = 2131492870;

			// aapt resource value: 0x7f0c0007
			public const int design_snackbar_text_max_lines = 2131492871;

			// aapt resource value: 0x7f0c0008
			public const int app_bar_elevation_anim_duration = 2131492872;

			// aapt resource value: 0x7f0c0009
			public const int bottom_sheet_slide_duration = 2131492873;

			// aapt resource value: 0x7f0c000a
			public const int hide_password_duration = 2131492874;

			// aapt resource value: 0x7f0c000b
			public const int show_password_duration = 2131492875;

			// aapt resource value: 0x7f0c000c
			public const int status_bar_notification_info_maxnum = 2131492876;

			// aapt resource value: 0x7f0c0000
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131492864;

			// aapt resource value: 0x7f0c0001
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131492865;

			// aapt resource value: 0x7f0c0002
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131492866;

			/// <summary>
			/// Runs under the same rule as the `Id` static constructor. It fires once, on first
			/// instance creation or first use of a non-constant static member, never on reading the
			/// inlined constants below. These entries use type byte 0x0c, one 0x10000 step above
			/// `Id`: 0x7f0c0000 = 2131427328 + 65536 = 2131492864. `design_snackbar_text_max_lines`
			/// at 0x7f0c0007 is therefore 2131492871. Each value identifies an integer resource,
			/// not the integer itself. A duration or line count must be read through the Android
			/// resources with that identifier.
			/// </summary>
			static Integer()
			{
				// Same runtime call as in `Id`. It is repeated here because this class is
				// initialized on its own, separately from its sibling classes.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// Private and empty so no instance of this constants holder can be created from
			/// outside.
			/// </summary>
			private Integer()
			{
			}
		}

		public partial class Interpolator
		{

			// aapt resource value: 0x7f070000
			public const int mr_fast_out_slow_in = 2131165184;

			// aapt resource value: 0x7f070001
			public const int mr_linear_out_slow_in = 2131165185;

			/// <summary>
			/// Runs under the same once-only rule as the other static constructors here, and
			/// reading the constants does not trigger it. Interpolator entries use type byte 0x07,
			/// four 0x10000 steps below `Id`. That gives 0x7f070000 = 2131427328 − 262144 =
			/// 2131165184 for `mr_fast_out_slow_in`, and the next entry, `mr_linear_out_slow_in`,
			/// is 2131165185. These are identifiers of interpolator resources, not interpolator
			/// objects.
			/// </summary>
			static Interpolator()
			{
				// Same runtime call as in `Id` and `Integer`, made separately for this class.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// Private and empty so the class serves only as a holder of constants.
			/// </summary>
			private Interpolator()
			{
			}
		}
	}
}

#pragma warning restore 1591
