#pragma warning disable 1591

namespace SylaDor {
	
	
	/// <summary>
	///  A collection of ALL resources accessible to this application 
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Color {
			
			// aapt resource value: 0x7f0e00f2
			public const int abc_background_cache_hint_selector_material_dark = 2131624178;
			
			// aapt resource value: 0x7f0e00f3
			public const int abc_background_cache_hint_selector_material_light = 2131624179;
			
			// aapt resource value: 0x7f0e00f4
			public const int abc_btn_colored_borderless_text_material = 2131624180;
			
			// aapt resource value: 0x7f0e00f5
			public const int abc_btn_colored_text_material = 2131624181;
			
			// aapt resource value: 0x7f0e00f6
			public const int abc_color_highlight_material = 2131624182;
			
			// aapt resource value: 0x7f0e00f7
			public const int abc_hint_foreground_material_dark = 2131624183;
			
			// aapt resource value: 0x7f0e00f8
			public const int abc_hint_foreground_material_light = 2131624184;
			
			// aapt resource value: 0x7f0e0004
			public const int abc_input_method_navigation_guard = 2131623940;
			
			// aapt resource value: 0x7f0e00f9
			public const int abc_primary_text_disable_only_material_dark = 2131624185;
			
			// aapt resource value: 0x7f0e00fa
			public const int abc_primary_text_disable_only_material_light = 2131624186;
			
			// aapt resource value: 0x7f0e00fb
			public const int abc_primary_text_material_dark = 2131624187;
			
			// aapt resource value: 0x7f0e00fc
			public const int abc_primary_text_material_light = 2131624188;
			
			// aapt resource value: 0x7f0e00fd
			public const int abc_search_url_text = 2131624189;
			
			// aapt resource value: 0x7f0e0005
			public const int abc_search_url_text_normal = 2131623941;
			
			// aapt resource value: 0x7f0e0006
			public const int abc_search_url_text_pressed = 2131623942;
			
			// aapt resource value: 0x7f0e0007
			public const int abc_search_url_text_selected = 2131623943;
			
			// aapt resource value: 0x7f0e00fe
			public const int abc_secondary_text_material_dark = 2131624190;
			
			// aapt resource value: 0x7f0e00ff
			public const int abc_secondary_text_material_light = 2131624191;
			
			// aapt resource value: 0x7f0e0100
			public const int abc_tint_btn_checkable = 2131624192;
			
			// aapt resource value: 0x7f0e0101
			public const int abc_tint_default = 2131624193;
			
			// aapt resource value: 0x7f0e0102
			public const int abc_tint_edittext = 2131624194;
			
			// aapt resource value: 0x7f0e0103
			public const int abc_tint_seek_thumb = 2131624195;
			
			// aapt resource value: 0x7f0e0104
			public const int abc_tint_spinner = 2131624196;
			
			// aapt resource value: 0x7f0e0105
			public const int abc_tint_switch_track = 2131624197;
			
			// aapt resource value: 0x7f0e0008
			public const int accent_material_dark = 2131623944;
			
			// aapt resource value: 0x7f0e0009
			public const int accent_material_light = 2131623945;
			
			// aapt resource value: 0x7f0e005c
			public const int act_title_press = 2131624028;
			
			// aapt resource value: 0x7f0e00df
			public const int aliceblue = 2131624159;
			
			// aapt resource value: 0x7f0e0086
			public const int antiquewhite = 2131624070;
			
			// aapt resource value: 0x7f0e00cf
			public const int aqua = 2131624143;
			
			// aapt resource value: 0x7f0e00af
			public const int aquamarine = 2131624111;
			
			// aapt resource value: 0x7f0e0088
			public const int azure = 2131624072;
			
			// aapt resource value: 0x7f0e000a
			public const int background_floating_material_dark = 2131623946;
			
			// aapt resource value: 0x7f0e000b
			public const int background_floating_material_light = 2131623947;
			
			// aapt resource value: 0x7f0e000c
			public const int background_material_dark = 2131623948;
			
			// aapt resource value: 0x7f0e000d
			public const int background_material_light = 2131623949;
			
			// aapt resource value: 0x7f0e0051
			public const int bb_darkBackgroundColor = 2131624017;
			
			// aapt resource value: 0x7f0e0050
			public const int bb_darkInActiveBottomBarItemColor = 2131624016;
			
			// aapt resource value: 0x7f0e004f
			public const int bb_inActiveBottomBarItemColor = 2131624015;
			
			// aapt resource value: 0x7f0e0052
			public const int bb_tabletRightBorderDark = 2131624018;
			
			// aapt resource value: 0x7f0e007a
			public const int beige = 2131624058;
			
			// aapt resource value: 0x7f0e006f
			public const int bisque = 2131624047;
			
			// aapt resource value: 0x7f0e00d7
			public const int black = 2131624151;
			
			// aapt resource value: 0x7f0e006d
			public const int blanchedalmond = 2131624045;
			
			// aapt resource value: 0x7f0e00b7
			public const int blue = 2131624119;
			
			// aapt resource value: 0x7f0e00ea
			public const int blueviolet = 2131624170;
			
			// aapt resource value: 0x7f0e000e
			public const int bright_foreground_disabled_material_dark = 2131623950;
			
			// aapt resource value: 0x7f0e000f
			public const int bright_foreground_disabled_material_light = 2131623951;
			
			// aapt resource value: 0x7f0e0010
			public const int bright_foreground_inverse_material_dark = 2131623952;
			
			// aapt resource value: 0x7f0e0011
			public const int bright_foreground_inverse_material_light = 2131623953;
			
			// aapt resource value: 0x7f0e0055
			public const int bright_foreground_light_disabled = 2131624021;
			
			// aapt resource value: 0x7f0e0012
			public const int bright_foreground_material_dark = 2131623954;
			
			// aapt resource value: 0x7f0e0013
			public const int bright_foreground_material_light = 2131623955;
			
			// aapt resource value: 0x7f0e00a2
			public const int brown = 2131624098;
			
			// aapt resource value: 0x7f0e00ee
			public const int burlywood = 2131624174;
			
			// aapt resource value: 0x7f0e0014
			public const int button_material_dark = 2131623956;
			
			// aapt resource value: 0x7f0e0015
			public const int button_material_light = 2131623957;
			
			// aapt resource value: 0x7f0e00c4
			public const int cadetblue = 2131624132;
			
			// aapt resource value: 0x7f0e0000
			public const int cardview_dark_background = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int cardview_light_background = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int cardview_shadow_end_color = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int cardview_shadow_start_color = 2131623939;
			
			// aapt resource value: 0x7f0e00b0
			public const int chartreuse = 2131624112;
			
			// aapt resource value: 0x7f0e0091
			public const int chocolate = 2131624081;
			
			// aapt resource value: 0x7f0e004c
			public const int colorAccent = 2131624012;
			
			// aapt resource value: 0x7f0e005b
			public const int colorPageBg = 2131624027;
			
			// aapt resource value: 0x7f0e004d
			public const int colorPrimary = 2131624013;
			
			// aapt resource value: 0x7f0e004e
			public const int colorPrimaryDark = 2131624014;
			
			// aapt resource value: 0x7f0e0075
			public const int coral = 2131624053;
			
			// aapt resource value: 0x7f0e00c3
			public const int cornflowerblue = 2131624131;
			
			// aapt resource value: 0x7f0e0069
			public const int cornsilk = 2131624041;
			
			// aapt resource value: 0x7f0e00ef
			public const int crimson = 2131624175;
			
			// aapt resource value: 0x7f0e00d0
			public const int cyan = 2131624144;
			
			// aapt resource value: 0x7f0e00b9
			public const int darkblue = 2131624121;
			
			// aapt resource value: 0x7f0e00b3
			public const int darkcyan = 2131624115;
			
			// aapt resource value: 0x7f0e0099
			public const int darkgoldenrod = 2131624089;
			
			// aapt resource value: 0x7f0e00a0
			public const int darkgray = 2131624096;
			
			// aapt resource value: 0x7f0e00b6
			public const int darkgreen = 2131624118;
			
			// aapt resource value: 0x7f0e00a1
			public const int darkgrey = 2131624097;
			
			// aapt resource value: 0x7f0e0096
			public const int darkkhaki = 2131624086;
			
			// aapt resource value: 0x7f0e00e8
			public const int darkmagenta = 2131624168;
			
			// aapt resource value: 0x7f0e00c5
			public const int darkolivegreen = 2131624133;
			
			// aapt resource value: 0x7f0e0074
			public const int darkorange = 2131624052;
			
			// aapt resource value: 0x7f0e00a4
			public const int darkorchid = 2131624100;
			
			// aapt resource value: 0x7f0e00e9
			public const int darkred = 2131624169;
			
			// aapt resource value: 0x7f0e00e4
			public const int darksalmon = 2131624164;
			
			// aapt resource value: 0x7f0e00e6
			public const int darkseagreen = 2131624166;
			
			// aapt resource value: 0x7f0e00c8
			public const int darkslateblue = 2131624136;
			
			// aapt resource value: 0x7f0e00d8
			public const int darkslategray = 2131624152;
			
			// aapt resource value: 0x7f0e00d9
			public const int darkslategrey = 2131624153;
			
			// aapt resource value: 0x7f0e00d4
			public const int darkturquoise = 2131624148;
			
			// aapt resource value: 0x7f0e00a6
			public const int darkviolet = 2131624102;
			
			// aapt resource value: 0x7f0e007f
			public const int deeppink = 2131624063;
			
			// aapt resource value: 0x7f0e00d5
			public const int deepskyblue = 2131624149;
			
			// aapt resource value: 0x7f0e0040
			public const int design_bottom_navigation_shadow_color = 2131624000;
			
			// aapt resource value: 0x7f0e0106
			public const int design_error = 2131624198;
			
			// aapt resource value: 0x7f0e0041
			public const int design_fab_shadow_end_color = 2131624001;
			
			// aapt resource value: 0x7f0e0042
			public const int design_fab_shadow_mid_color = 2131624002;
			
			// aapt resource value: 0x7f0e0043
			public const int design_fab_shadow_start_color = 2131624003;
			
			// aapt resource value: 0x7f0e0044
			public const int design_fab_stroke_end_inner_color = 2131624004;
			
			// aapt resource value: 0x7f0e0045
			public const int design_fab_stroke_end_outer_color = 2131624005;
			
			// aapt resource value: 0x7f0e0046
			public const int design_fab_stroke_top_inner_color = 2131624006;
			
			// aapt resource value: 0x7f0e0047
			public const int design_fab_stroke_top_outer_color = 2131624007;
			
			// aapt resource value: 0x7f0e0048
			public const int design_snackbar_background_color = 2131624008;
			
			// aapt resource value: 0x7f0e0107
			public const int design_tint_password_toggle = 2131624199;
			
			// aapt resource value: 0x7f0e0016
			public const int dim_foreground_disabled_material_dark = 2131623958;
			
			// aapt resource value: 0x7f0e0017
			public const int dim_foreground_disabled_material_light = 2131623959;
			
			// aapt resource value: 0x7f0e0018
			public const int dim_foreground_material_dark = 2131623960;
			
			// aapt resource value: 0x7f0e0019
			public const int dim_foreground_material_light = 2131623961;
			
			// aapt resource value: 0x7f0e00c0
			public const int dimgray = 2131624128;
			
			// aapt resource value: 0x7f0e00c1
			public const int dimgrey = 2131624129;
			
			// aapt resource value: 0x7f0e00dd
			public const int dodgerblue = 2131624157;
			
			// aapt resource value: 0x7f0e001a
			public const int error_color_material = 2131623962;
			
			// aapt resource value: 0x7f0e009a
			public const int firebrick = 2131624090;
			
			// aapt resource value: 0x7f0e0067
			public const int floralwhite = 2131624039;
			
			// aapt resource value: 0x7f0e001b
			public const int foreground_material_dark = 2131623963;
			
			// aapt resource value: 0x7f0e001c
			public const int foreground_material_light = 2131623964;
			
			// aapt resource value: 0x7f0e00db
			public const int forestgreen = 2131624155;
			
			// aapt resource value: 0x7f0e0080
			public const int fuchsia = 2131624064;
			
			// aapt resource value: 0x7f0e00f1
			public const int gainsboro = 2131624177;
			
			// aapt resource value: 0x7f0e0077
			public const int ghostwhite = 2131624055;
			
			// aapt resource value: 0x7f0e0062
			public const int gold = 2131624034;
			
			// aapt resource value: 0x7f0e008a
			public const int goldenrod = 2131624074;
			
			// aapt resource value: 0x7f0e00a9
			public const int gray = 2131624105;
			
			// aapt resource value: 0x7f0e00aa
			public const int grayer = 2131624106;
			
			// aapt resource value: 0x7f0e00b5
			public const int green = 2131624117;
			
			// aapt resource value: 0x7f0e009e
			public const int greenyellow = 2131624094;
			
			// aapt resource value: 0x7f0e00ab
			public const int grey = 2131624107;
			
			// aapt resource value: 0x7f0e0057
			public const int grey_white = 2131624023;
			
			// aapt resource value: 0x7f0e0059
			public const int harvest_even_num = 2131624025;
			
			// aapt resource value: 0x7f0e0058
			public const int harvest_odd_num = 2131624024;
			
			// aapt resource value: 0x7f0e001d
			public const int highlighted_text_material_dark = 2131623965;
			
			// aapt resource value: 0x7f0e001e
			public const int highlighted_text_material_light = 2131623966;
			
			// aapt resource value: 0x7f0e00de
			public const int honeydew = 2131624158;
			
			// aapt resource value: 0x7f0e0076
			public const int hotpink = 2131624054;
			
			// aapt resource value: 0x7f0e0056
			public const int img_default_color = 2131624022;
			
			// aapt resource value: 0x7f0e0093
			public const int indianred = 2131624083;
			
			// aapt resource value: 0x7f0e00c6
			public const int indigo = 2131624134;
			
			// aapt resource value: 0x7f0e0063
			public const int ivory = 2131624035;
			
			// aapt resource value: 0x7f0e00e0
			public const int khaki = 2131624160;
			
			// aapt resource value: 0x7f0e00ec
			public const int lavender = 2131624172;
			
			// aapt resource value: 0x7f0e006b
			public const int lavenderblush = 2131624043;
			
			// aapt resource value: 0x7f0e00b1
			public const int lawngreen = 2131624113;
			
			// aapt resource value: 0x7f0e0068
			public const int lemonchiffon = 2131624040;
			
			// aapt resource value: 0x7f0e009f
			public const int lightblue = 2131624095;
			
			// aapt resource value: 0x7f0e00e1
			public const int lightcoral = 2131624161;
			
			// aapt resource value: 0x7f0e00ed
			public const int lightcyan = 2131624173;
			
			// aapt resource value: 0x7f0e0084
			public const int lightgoldenrodyellow = 2131624068;
			
			// aapt resource value: 0x7f0e008d
			public const int lightgray = 2131624077;
			
			// aapt resource value: 0x7f0e00e5
			public const int lightgreen = 2131624165;
			
			// aapt resource value: 0x7f0e008e
			public const int lightgrey = 2131624078;
			
			// aapt resource value: 0x7f0e008f
			public const int lightgrey_FCFAFA = 2131624079;
			
			// aapt resource value: 0x7f0e005f
			public const int lightpink = 2131624031;
			
			// aapt resource value: 0x7f0e0073
			public const int lightsalmon = 2131624051;
			
			// aapt resource value: 0x7f0e00dc
			public const int lightseagreen = 2131624156;
			
			// aapt resource value: 0x7f0e00eb
			public const int lightskyblue = 2131624171;
			
			// aapt resource value: 0x7f0e00ba
			public const int lightslategray = 2131624122;
			
			// aapt resource value: 0x7f0e00bb
			public const int lightslategrey = 2131624123;
			
			// aapt resource value: 0x7f0e009c
			public const int lightsteelblue = 2131624092;
			
			// aapt resource value: 0x7f0e0064
			public const int lightyellow = 2131624036;
			
			// aapt resource value: 0x7f0e00d2
			public const int lime = 2131624146;
			
			// aapt resource value: 0x7f0e00cd
			public const int limegreen = 2131624141;
			
			// aapt resource value: 0x7f0e0085
			public const int linen = 2131624069;
			
			// aapt resource value: 0x7f0e0053
			public const int login_bg = 2131624019;
			
			// aapt resource value: 0x7f0e0081
			public const int magenta = 2131624065;
			
			// aapt resource value: 0x7f0e00ae
			public const int maroon = 2131624110;
			
			// aapt resource value: 0x7f0e001f
			public const int material_blue_grey_800 = 2131623967;
			
			// aapt resource value: 0x7f0e0020
			public const int material_blue_grey_900 = 2131623968;
			
			// aapt resource value: 0x7f0e0021
			public const int material_blue_grey_950 = 2131623969;
			
			// aapt resource value: 0x7f0e0022
			public const int material_deep_teal_200 = 2131623970;
			
			// aapt resource value: 0x7f0e0023
			public const int material_deep_teal_500 = 2131623971;
			
			// aapt resource value: 0x7f0e0024
			public const int material_grey_100 = 2131623972;
			
			// aapt resource value: 0x7f0e0025
			public const int material_grey_300 = 2131623973;
			
			// aapt resource value: 0x7f0e0026
			public const int material_grey_50 = 2131623974;
			
			// aapt resource value: 0x7f0e0027
			public const int material_grey_600 = 2131623975;
			
			// aapt resource value: 0x7f0e0028
			public const int material_grey_800 = 2131623976;
			
			// aapt resource value: 0x7f0e0029
			public const int material_grey_850 = 2131623977;
			
			// aapt resource value: 0x7f0e002a
			public const int material_grey_900 = 2131623978;
			
			// aapt resource value: 0x7f0e00c2
			public const int mediumaquamarine = 2131624130;
			
			// aapt resource value: 0x7f0e00b8
			public const int mediumblue = 2131624120;
			
			// aapt resource value: 0x7f0e0098
			public const int mediumorchid = 2131624088;
			
			// aapt resource value: 0x7f0e00a7
			public const int mediumpurple = 2131624103;
			
			// aapt resource value: 0x7f0e00cc
			public const int mediumseagreen = 2131624140;
			
			// aapt resource value: 0x7f0e00b2
			public const int mediumslateblue = 2131624114;
			
			// aapt resource value: 0x7f0e00d3
			public const int mediumspringgreen = 2131624147;
			
			// aapt resource value: 0x7f0e00c7
			public const int mediumturquoise = 2131624135;
			
			// aapt resource value: 0x7f0e0094
			public const int mediumvioletred = 2131624084;
			
			// aapt resource value: 0x7f0e00ce
			public const int midnightblue = 2131624142;
			
			// aapt resource value: 0x7f0e0054
			public const int mine_gray = 2131624020;
			
			// aapt resource value: 0x7f0e0078
			public const int mintcream = 2131624056;
			
			// aapt resource value: 0x7f0e006e
			public const int mistyrose = 2131624046;
			
			// aapt resource value: 0x7f0e0070
			public const int moccasin = 2131624048;
			
			// aapt resource value: 0x7f0e0071
			public const int navajowhite = 2131624049;
			
			// aapt resource value: 0x7f0e00d6
			public const int navy = 2131624150;
			
			// aapt resource value: 0x7f0e0108
			public const int normal_text_color = 2131624200;
			
			// aapt resource value: 0x7f0e0049
			public const int notification_action_color_filter = 2131624009;
			
			// aapt resource value: 0x7f0e004a
			public const int notification_icon_bg_color = 2131624010;
			
			// aapt resource value: 0x7f0e003f
			public const int notification_material_background_media_default_color = 2131623999;
			
			// aapt resource value: 0x7f0e0083
			public const int oldlace = 2131624067;
			
			// aapt resource value: 0x7f0e00ac
			public const int olive = 2131624108;
			
			// aapt resource value: 0x7f0e00be
			public const int olivedrab = 2131624126;
			
			// aapt resource value: 0x7f0e0072
			public const int orange = 2131624050;
			
			// aapt resource value: 0x7f0e007e
			public const int orangered = 2131624062;
			
			// aapt resource value: 0x7f0e008b
			public const int orchid = 2131624075;
			
			// aapt resource value: 0x7f0e00e2
			public const int palegoldenrod = 2131624162;
			
			// aapt resource value: 0x7f0e00a5
			public const int palegreen = 2131624101;
			
			// aapt resource value: 0x7f0e009d
			public const int paleturquoise = 2131624093;
			
			// aapt resource value: 0x7f0e0089
			public const int palevioletred = 2131624073;
			
			// aapt resource value: 0x7f0e006c
			public const int papayawhip = 2131624044;
			
			// aapt resource value: 0x7f0e0061
			public const int peachpuff = 2131624033;
			
			// aapt resource value: 0x7f0e0092
			public const int peru = 2131624082;
			
			// aapt resource value: 0x7f0e005e
			public const int pink = 2131624030;
			
			// aapt resource value: 0x7f0e00f0
			public const int plum = 2131624176;
			
			// aapt resource value: 0x7f0e009b
			public const int powderblue = 2131624091;
			
			// aapt resource value: 0x7f0e002b
			public const int primary_dark_material_dark = 2131623979;
			
			// aapt resource value: 0x7f0e002c
			public const int primary_dark_material_light = 2131623980;
			
			// aapt resource value: 0x7f0e002d
			public const int primary_material_dark = 2131623981;
			
			// aapt resource value: 0x7f0e002e
			public const int primary_material_light = 2131623982;
			
			// aapt resource value: 0x7f0e002f
			public const int primary_text_default_material_dark = 2131623983;
			
			// aapt resource value: 0x7f0e0030
			public const int primary_text_default_material_light = 2131623984;
			
			// aapt resource value: 0x7f0e0031
			public const int primary_text_disabled_material_dark = 2131623985;
			
			// aapt resource value: 0x7f0e0032
			public const int primary_text_disabled_material_light = 2131623986;
			
			// aapt resource value: 0x7f0e00ad
			public const int purple = 2131624109;
			
			// aapt resource value: 0x7f0e0082
			public const int red = 2131624066;
			
			// aapt resource value: 0x7f0e0033
			public const int ripple_material_dark = 2131623987;
			
			// aapt resource value: 0x7f0e0034
			public const int ripple_material_light = 2131623988;
			
			// aapt resource value: 0x7f0e0097
			public const int rosybrown = 2131624087;
			
			// aapt resource value: 0x7f0e00ca
			public const int royalblue = 2131624138;
			
			// aapt resource value: 0x7f0e00e7
			public const int saddlebrown = 2131624167;
			
			// aapt resource value: 0x7f0e0087
			public const int salmon = 2131624071;
			
			// aapt resource value: 0x7f0e007c
			public const int sandybrown = 2131624060;
			
			// aapt resource value: 0x7f0e006a
			public const int seaShell = 2131624042;
			
			// aapt resource value: 0x7f0e00da
			public const int seagreen = 2131624154;
			
			// aapt resource value: 0x7f0e004b
			public const int search_layover_bg = 2131624011;
			
			// aapt resource value: 0x7f0e005d
			public const int search_title_color = 2131624029;
			
			// aapt resource value: 0x7f0e0035
			public const int secondary_text_default_material_dark = 2131623989;
			
			// aapt resource value: 0x7f0e0036
			public const int secondary_text_default_material_light = 2131623990;
			
			// aapt resource value: 0x7f0e0037
			public const int secondary_text_disabled_material_dark = 2131623991;
			
			// aapt resource value: 0x7f0e0038
			public const int secondary_text_disabled_material_light = 2131623992;
			
			// aapt resource value: 0x7f0e0109
			public const int selector_fox_property_color = 2131624201;
			
			// aapt resource value: 0x7f0e010a
			public const int selector_item_primary_color = 2131624202;
			
			// aapt resource value: 0x7f0e00a3
			public const int sienna = 2131624099;
			
			// aapt resource value: 0x7f0e0095
			public const int silver = 2131624085;
			
			// aapt resource value: 0x7f0e00a8
			public const int skyblue = 2131624104;
			
			// aapt resource value: 0x7f0e00bf
			public const int slateblue = 2131624127;
			
			// aapt resource value: 0x7f0e00bc
			public const int slategray = 2131624124;
			
			// aapt resource value: 0x7f0e00bd
			public const int slategrey = 2131624125;
			
			// aapt resource value: 0x7f0e0066
			public const int snow = 2131624038;
			
			// aapt resource value: 0x7f0e00d1
			public const int springgreen = 2131624145;
			
			// aapt resource value: 0x7f0e00c9
			public const int steelblue = 2131624137;
			
			// aapt resource value: 0x7f0e0039
			public const int switch_thumb_disabled_material_dark = 2131623993;
			
			// aapt resource value: 0x7f0e003a
			public const int switch_thumb_disabled_material_light = 2131623994;
			
			// aapt resource value: 0x7f0e010b
			public const int switch_thumb_material_dark = 2131624203;
			
			// aapt resource value: 0x7f0e010c
			public const int switch_thumb_material_light = 2131624204;
			
			// aapt resource value: 0x7f0e003b
			public const int switch_thumb_normal_material_dark = 2131623995;
			
			// aapt resource value: 0x7f0e003c
			public const int switch_thumb_normal_material_light = 2131623996;
			
			// aapt resource value: 0x7f0e005a
			public const int tabBackground = 2131624026;
			
			// aapt resource value: 0x7f0e010d
			public const int tableShadowDown = 2131624205;
			
			// aapt resource value: 0x7f0e010e
			public const int tableShadowUp = 2131624206;
			
			// aapt resource value: 0x7f0e0090
			public const int tan = 2131624080;
			
			// aapt resource value: 0x7f0e00b4
			public const int teal = 2131624116;
			
			// aapt resource value: 0x7f0e008c
			public const int thistle = 2131624076;
			
			// aapt resource value: 0x7f0e007d
			public const int tomato = 2131624061;
			
			// aapt resource value: 0x7f0e003d
			public const int tooltip_background_dark = 2131623997;
			
			// aapt resource value: 0x7f0e003e
			public const int tooltip_background_light = 2131623998;
			
			// aapt resource value: 0x7f0e00cb
			public const int turquoise = 2131624139;
			
			// aapt resource value: 0x7f0e00e3
			public const int violet = 2131624163;
			
			// aapt resource value: 0x7f0e007b
			public const int wheat = 2131624059;
			
			// aapt resource value: 0x7f0e0060
			public const int white = 2131624032;
			
			// aapt resource value: 0x7f0e0079
			public const int whitesmoke = 2131624057;
			
			// aapt resource value: 0x7f0e0065
			public const int yellow = 2131624037;
			
			/// <summary>
			/// Const fields are copied into the code that reads them, so this call cannot change
			/// them. It runs only before the first use of a non-const static member.
			/// </summary>
			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Private, so no instances can be made and the class only holds constants.
			/// </summary>
			private Color() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int act_search_text_transparen_bg = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int act_search_thin_orange_bg = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int figure29 = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int figure30 = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int figure31 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int figure32 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int fox_market_screen_icon = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int fox_market_up_icon = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int foxandguide1 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int foxandguide2 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int foxandguide3 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int foxicon_search_d = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int foxicon_search_p = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int foxmarket_banner_orange_address = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int foxmarket_banner_purple_address = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int foxmarket_banner_white_address = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int foxmarketbanner_confirm = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int foxmarketbanner_confirm_cannt = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int headImg = 2130837522;
			
			// aapt resource value: 0x7f02001f
			public const int loading_anim = 2130837535;
			
			// aapt resource value: 0x7f020013
			public const int mine_about_us = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int mine_check_version = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int mine_join_group = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int mine_my_invite = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int mine_my_operate = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int mine_my_stuff = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int mine_name_manager = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int mine_wallet_pic = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int recevison_no_sel_img = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int recevison_sel_img = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int vip_first = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int vip_first_select = 2130837534;
			
			/// <summary>
			/// As with Color, every member here is const, so reading one does not trigger this
			/// constructor.
			/// </summary>
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Private, so no instances can be made.
			/// </summary>
			private Drawable() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f0f0000
			public const int fox_BottomAni = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int fox_MyDialog = 2131689473;
			
			/// <summary>
			/// As with Color, every member here is const, so reading one does not trigger this
			/// constructor.
			/// </summary>
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Private, so no instances can be made.
			/// </summary>
			private Style() {
			}
		}
		
		public partial class Styleable {
			
			// aapt resource value: { 0x7F010000,0x7F010001,0x7F010002 }
			public static int[] RoundImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			/// <summary>
			/// RoundImageView is a non-const static array, so reading it runs this constructor
			/// first, and readers see whatever the array holds at run time. Attribute values
			/// fetched with this array come back in the same order as its entries.
			/// </summary>
			static Styleable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Private, so no instances can be made.
			/// </summary>
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
