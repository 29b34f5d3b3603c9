#pragma warning disable 1591

namespace RentaZa.Droid {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f090019
			public const int abc_action_bar_content_inset_material = 2131296281;
			
			// aapt resource value: 0x7f09000d
			public const int abc_action_bar_default_height_material = 2131296269;
			
			// aapt resource value: 0x7f09001a
			public const int abc_action_bar_default_padding_end_material = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int abc_action_bar_default_padding_start_material = 2131296283;
			
			// aapt resource value: 0x7f09001d
			public const int abc_action_bar_icon_vertical_padding_material = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public const int abc_action_bar_overflow_padding_end_material = 2131296286;
			
			// aapt resource value: 0x7f09001f
			public const int abc_action_bar_overflow_padding_start_material = 2131296287;
			
			// aapt resource value: 0x7f09000e
			public const int abc_action_bar_progress_bar_size = 2131296270;
			
			// aapt resource value: 0x7f090020
			public const int abc_action_bar_stacked_max_height = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int abc_action_bar_stacked_tab_max_width = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131296290;
			
			// aapt resource value: 0x7f090023
			public const int abc_action_bar_subtitle_top_margin_material = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int abc_action_button_min_height_material = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int abc_action_button_min_width_material = 2131296293;
			
			// aapt resource value: 0x7f090026
			public const int abc_action_button_min_width_overflow_material = 2131296294;
			
			// aapt resource value: 0x7f09000c
			public const int abc_alert_dialog_button_bar_height = 2131296268;
			
			// aapt resource value: 0x7f090027
			public const int abc_button_inset_horizontal_material = 2131296295;
			
			// aapt resource value: 0x7f090028
			public const int abc_button_inset_vertical_material = 2131296296;
			
			// aapt resource value: 0x7f090029
			public const int abc_button_padding_horizontal_material = 2131296297;
			
			// aapt resource value: 0x7f09002a
			public const int abc_button_padding_vertical_material = 2131296298;
			
			// aapt resource value: 0x7f090011
			public const int abc_config_prefDialogWidth = 2131296273;
			
			// aapt resource value: 0x7f09002b
			public const int abc_control_corner_material = 2131296299;
			
			// aapt resource value: 0x7f09002c
			public const int abc_control_inset_material = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public const int abc_control_padding_material = 2131296301;
			
			// aapt resource value: 0x7f090012
			public const int abc_dialog_fixed_height_major = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int abc_dialog_fixed_height_minor = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int abc_dialog_fixed_width_major = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int abc_dialog_fixed_width_minor = 2131296277;
			
			// aapt resource value: 0x7f09002e
			public const int abc_dialog_list_padding_vertical_material = 2131296302;
			
			// aapt resource value: 0x7f090016
			public const int abc_dialog_min_width_major = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int abc_dialog_min_width_minor = 2131296279;
			
			// aapt resource value: 0x7f09002f
			public const int abc_dialog_padding_material = 2131296303;
			
			// aapt resource value: 0x7f090030
			public const int abc_dialog_padding_top_material = 2131296304;
			
			// aapt resource value: 0x7f090031
			public const int abc_disabled_alpha_material_dark = 2131296305;
			
			// aapt resource value: 0x7f090032
			public const int abc_disabled_alpha_material_light = 2131296306;
			
			// aapt resource value: 0x7f090033
			public const int abc_dropdownitem_icon_width = 2131296307;
			
			// aapt resource value: 0x7f090034
			public const int abc_dropdownitem_text_padding_left = 2131296308;
			
			// aapt resource value: 0x7f090035
			public const int abc_dropdownitem_text_padding_right = 2131296309;
			
			// aapt resource value: 0x7f090036
			public const int abc_edit_text_inset_bottom_material = 2131296310;
			
			// aapt resource value: 0x7f090037
			public const int abc_edit_text_inset_horizontal_material = 2131296311;
			
			// aapt resource value: 0x7f090038
			public const int abc_edit_text_inset_top_material = 2131296312;
			
			// aapt resource value: 0x7f090039
			public const int abc_floating_window_z = 2131296313;
			
			// aapt resource value: 0x7f09003a
			public const int abc_list_item_padding_horizontal_material = 2131296314;
			
			// aapt resource value: 0x7f09003b
			public const int abc_panel_menu_list_width = 2131296315;
			
			// aapt resource value: 0x7f09003c
			public const int abc_search_view_preferred_width = 2131296316;
			
			// aapt resource value: 0x7f090018
			public const int abc_search_view_text_min_width = 2131296280;
			
			// aapt resource value: 0x7f09003d
			public const int abc_seekbar_track_background_height_material = 2131296317;
			
			// aapt resource value: 0x7f09003e
			public const int abc_seekbar_track_progress_height_material = 2131296318;
			
			// aapt resource value: 0x7f09003f
			public const int abc_select_dialog_padding_start_material = 2131296319;
			
			// aapt resource value: 0x7f09001c
			public const int abc_switch_padding = 2131296284;
			
			// aapt resource value: 0x7f090040
			public const int abc_text_size_body_1_material = 2131296320;
			
			// aapt resource value: 0x7f090041
			public const int abc_text_size_body_2_material = 2131296321;
			
			// aapt resource value: 0x7f090042
			public const int abc_text_size_button_material = 2131296322;
			
			// aapt resource value: 0x7f090043
			public const int abc_text_size_caption_material = 2131296323;
			
			// aapt resource value: 0x7f090044
			public const int abc_text_size_display_1_material = 2131296324;
			
			// aapt resource value: 0x7f090045
			public const int abc_text_size_display_2_material = 2131296325;
			
			// aapt resource value: 0x7f090046
			public const int abc_text_size_display_3_material = 2131296326;
			
			// aapt resource value: 0x7f090047
			public const int abc_text_size_display_4_material = 2131296327;
			
			// aapt resource value: 0x7f090048
			public const int abc_text_size_headline_material = 2131296328;
			
			// aapt resource value: 0x7f090049
			public const int abc_text_size_large_material = 2131296329;
			
			// aapt resource value: 0x7f09004a
			public const int abc_text_size_medium_material = 2131296330;
			
			// aapt resource value: 0x7f09004b
			public const int abc_text_size_menu_material = 2131296331;
			
			// aapt resource value: 0x7f09004c
			public const int abc_text_size_small_material = 2131296332;
			
			// aapt resource value: 0x7f09004d
			public const int abc_text_size_subhead_material = 2131296333;
			
			// aapt resource value: 0x7f09000f
			public const int abc_text_size_subtitle_material_toolbar = 2131296271;
			
			// aapt resource value: 0x7f09004e
			public const int abc_text_size_title_material = 2131296334;
			
			// aapt resource value: 0x7f090010
			public const int abc_text_size_title_material_toolbar = 2131296272;
			
			// aapt resource value: 0x7f090074
			public const int calendar_day_headers_paddingbottom = 2131296372;
			
			// aapt resource value: 0x7f090076
			public const int calendar_month_title_bottommargin = 2131296374;
			
			// aapt resource value: 0x7f090075
			public const int calendar_month_topmargin = 2131296373;
			
			// aapt resource value: 0x7f090077
			public const int calendar_text_medium = 2131296375;
			
			// aapt resource value: 0x7f090078
			public const int calendar_text_small = 2131296376;
			
			// aapt resource value: 0x7f090009
			public const int cardview_compat_inset_shadow = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int cardview_default_elevation = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int cardview_default_radius = 2131296267;
			
			// aapt resource value: 0x7f09005f
			public const int design_appbar_elevation = 2131296351;
			
			// aapt resource value: 0x7f090060
			public const int design_bottom_sheet_modal_elevation = 2131296352;
			
			// aapt resource value: 0x7f090061
			public const int design_bottom_sheet_modal_peek_height = 2131296353;
			
			// aapt resource value: 0x7f090062
			public const int design_fab_border_width = 2131296354;
			
			// aapt resource value: 0x7f090063
			public const int design_fab_elevation = 2131296355;
			
			// aapt resource value: 0x7f090064
			public const int design_fab_image_size = 2131296356;
			
			// aapt resource value: 0x7f090065
			public const int design_fab_size_mini = 2131296357;
			
			// aapt resource value: 0x7f090066
			public const int design_fab_size_normal = 2131296358;
			
			// aapt resource value: 0x7f090067
			public const int design_fab_translation_z_pressed = 2131296359;
			
			// aapt resource value: 0x7f090068
			public const int design_navigation_elevation = 2131296360;
			
			// aapt resource value: 0x7f090069
			public const int design_navigation_icon_padding = 2131296361;
			
			// aapt resource value: 0x7f09006a
			public const int design_navigation_icon_size = 2131296362;
			
			// aapt resource value: 0x7f090057
			public const int design_navigation_max_width = 2131296343;
			
			// aapt resource value: 0x7f09006b
			public const int design_navigation_padding_bottom = 2131296363;
			
			// aapt resource value: 0x7f09006c
			public const int design_navigation_separator_vertical_padding = 2131296364;
			
			// aapt resource value: 0x7f090058
			public const int design_snackbar_action_inline_max_width = 2131296344;
			
			// aapt resource value: 0x7f090059
			public const int design_snackbar_background_corner_radius = 2131296345;
			
			// aapt resource value: 0x7f09006d
			public const int design_snackbar_elevation = 2131296365;
			
			// aapt resource value: 0x7f09005a
			public const int design_snackbar_extra_spacing_horizontal = 2131296346;
			
			// aapt resource value: 0x7f09005b
			public const int design_snackbar_max_width = 2131296347;
			
			// aapt resource value: 0x7f09005c
			public const int design_snackbar_min_width = 2131296348;
			
			// aapt resource value: 0x7f09006e
			public const int design_snackbar_padding_horizontal = 2131296366;
			
			// aapt resource value: 0x7f09006f
			public const int design_snackbar_padding_vertical = 2131296367;
			
			// aapt resource value: 0x7f09005d
			public const int design_snackbar_padding_vertical_2lines = 2131296349;
			
			// aapt resource value: 0x7f090070
			public const int design_snackbar_text_size = 2131296368;
			
			// aapt resource value: 0x7f090071
			public const int design_tab_max_width = 2131296369;
			
			// aapt resource value: 0x7f09005e
			public const int design_tab_scrollable_min_width = 2131296350;
			
			// aapt resource value: 0x7f090072
			public const int design_tab_text_size = 2131296370;
			
			// aapt resource value: 0x7f090073
			public const int design_tab_text_size_2line = 2131296371;
			
			// aapt resource value: 0x7f09004f
			public const int disabled_alpha_material_dark = 2131296335;
			
			// aapt resource value: 0x7f090050
			public const int disabled_alpha_material_light = 2131296336;
			
			// aapt resource value: 0x7f090051
			public const int highlight_alpha_material_colored = 2131296337;
			
			// aapt resource value: 0x7f090052
			public const int highlight_alpha_material_dark = 2131296338;
			
			// aapt resource value: 0x7f090053
			public const int highlight_alpha_material_light = 2131296339;
			
			// aapt resource value: 0x7f090000
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int item_touch_helper_swipe_escape_max_velocity = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int item_touch_helper_swipe_escape_velocity = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int mr_controller_volume_group_list_item_height = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int mr_controller_volume_group_list_item_icon_size = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int mr_controller_volume_group_list_max_height = 2131296261;
			
			// aapt resource value: 0x7f090008
			public const int mr_controller_volume_group_list_padding_top = 2131296264;
			
			// aapt resource value: 0x7f090006
			public const int mr_dialog_fixed_width_major = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int mr_dialog_fixed_width_minor = 2131296263;
			
			// aapt resource value: 0x7f090054
			public const int notification_large_icon_height = 2131296340;
			
			// aapt resource value: 0x7f090055
			public const int notification_large_icon_width = 2131296341;
			
			// aapt resource value: 0x7f090056
			public const int notification_subtext_size = 2131296342;
			
			// aapt resource value: 0x7f060056
			public const int design_fab_content_size = 2131099734;
			
			// aapt resource value: 0x7f060053
			public const int design_navigation_padding_top_default = 2131099731;
			
			// aapt resource value: 0x7f060052
			public const int design_tab_min_width = 2131099730;
			
			// aapt resource value: 0x7f06000b
			public const int dialog_fixed_height_major = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int dialog_fixed_height_minor = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int dialog_fixed_width_major = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int dialog_fixed_width_minor = 2131099662;
			
			// aapt resource value: 0x7f060000
			public const int mr_media_route_controller_art_max_height = 2131099648;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_action_bar_item_background_material = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_btn_borderless_material = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_btn_check_material = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_colored_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_default_mtrl_shape = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_material = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_rating_star_off_mtrl_alpha = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_rating_star_on_mtrl_alpha = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_internal_bg = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_cab_background_top_material = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_cab_background_top_mtrl_alpha = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_control_background_material = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_dialog_material_background_dark = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_dialog_material_background_light = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_edit_text_material = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_clear_mtrl_alpha = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_go_search_api_mtrl_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_menu_share_mtrl_alpha = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_search_api_mtrl_alpha = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_star_black_16dp = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_star_black_36dp = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_star_half_black_16dp = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_star_half_black_36dp = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_voice_search_api_mtrl_alpha = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_item_background_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_item_background_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_list_divider_mtrl_alpha = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_focused_holo = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_longpressed_holo = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_pressed_holo_dark = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_pressed_holo_light = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_selector_background_transition_holo_dark = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_selector_background_transition_holo_light = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_selector_disabled_holo_dark = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_disabled_holo_light = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_holo_dark = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_holo_light = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_popup_background_mtrl_mult = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_ratingbar_full_material = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_ratingbar_indicator_material = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_ratingbar_small_material = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_primary_mtrl_alpha = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_track_mtrl_alpha = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_seekbar_thumb_material = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_seekbar_track_material = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_spinner_mtrl_am_alpha = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_textfield_background_material = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_switch_thumb_material = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_switch_track_mtrl_alpha = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_tab_indicator_material = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_tab_indicator_mtrl_alpha = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_text_cursor_material = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_textfield_activated_mtrl_alpha = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_textfield_default_mtrl_alpha = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_textfield_search_default_mtrl_alpha = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_textfield_search_material = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int ad16 = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int AddMedicine = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int archiviocomunicazioni = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int archiviofarmaci = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int asterisks = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int barBold = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int BarCode = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int calendar_bg_selector = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int calendario = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int cerchioBlu0 = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int cerchioBlu1 = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int cerchioBlu10 = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int cerchioBlu11 = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int cerchioBlu12 = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int cerchioBlu13 = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int cerchioBlu14 = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int cerchioBlu15 = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int cerchioBlu16 = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int cerchioBlu17 = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int cerchioBlu18 = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int cerchioBlu19 = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int cerchioBlu2 = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int cerchioBlu20 = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int cerchioBlu21 = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int cerchioBlu22 = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int cerchioBlu23 = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int cerchioBlu24 = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int cerchioBlu25 = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int cerchioBlu26 = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int cerchioBlu27 = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int cerchioBlu28 = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int cerchioBlu29 = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int cerchioBlu3 = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int cerchioBlu30 = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int cerchioBlu4 = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int cerchioBlu5 = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int cerchioBlu6 = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int cerchioBlu7 = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int cerchioBlu8 = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int cerchioBlu9 = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int cerchioGrigio0 = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int cerchioGrigio1 = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int cerchioGrigio10 = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int cerchioGrigio11 = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int cerchioGrigio12 = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int cerchioGrigio13 = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int cerchioGrigio14 = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int cerchioGrigio15 = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int cerchioGrigio16 = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int cerchioGrigio17 = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int cerchioGrigio18 = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int cerchioGrigio19 = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int cerchioGrigio2 = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int cerchioGrigio20 = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int cerchioGrigio21 = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int cerchioGrigio22 = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int cerchioGrigio23 = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int cerchioGrigio24 = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int cerchioGrigio25 = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int cerchioGrigio26 = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int cerchioGrigio27 = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int cerchioGrigio28 = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int cerchioGrigio29 = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int cerchioGrigio3 = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int cerchioGrigio30 = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int cerchioGrigio4 = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int cerchioGrigio5 = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int cerchioGrigio6 = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int cerchioGrigio7 = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int cerchioGrigio8 = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int cerchioGrigio9 = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int cerchioViola0 = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int cerchioViola1 = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int cerchioViola10 = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int cerchioViola11 = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int cerchioViola12 = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int cerchioViola13 = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int cerchioViola14 = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int cerchioViola15 = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int cerchioViola16 = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int cerchioViola17 = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int cerchioViola18 = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int cerchioViola19 = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int cerchioViola2 = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int cerchioViola20 = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int cerchioViola21 = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int cerchioViola22 = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int cerchioViola23 = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int cerchioViola24 = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int cerchioViola25 = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int cerchioViola26 = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int cerchioViola27 = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int cerchioViola28 = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int cerchioViola29 = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int cerchioViola3 = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int cerchioViola30 = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int cerchioViola4 = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int cerchioViola5 = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int cerchioViola6 = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int cerchioViola7 = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int cerchioViola8 = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int cerchioViola9 = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int CheckApplication = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int circle2 = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int circle3 = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int circle4 = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int common_full_open_on_phone = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int common_google_signin_btn_icon_dark = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int common_google_signin_btn_icon_dark_disabled = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int common_google_signin_btn_icon_dark_focused = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int common_google_signin_btn_icon_dark_normal = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int common_google_signin_btn_icon_dark_pressed = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int common_google_signin_btn_icon_light = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int common_google_signin_btn_icon_light_disabled = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int common_google_signin_btn_icon_light_focused = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int common_google_signin_btn_icon_light_normal = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int common_google_signin_btn_icon_light_pressed = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int common_google_signin_btn_text_dark = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int common_google_signin_btn_text_dark_disabled = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int common_google_signin_btn_text_dark_focused = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int common_google_signin_btn_text_dark_normal = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int common_google_signin_btn_text_dark_pressed = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int common_google_signin_btn_text_light = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int common_google_signin_btn_text_light_disabled = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int common_google_signin_btn_text_light_focused = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int common_google_signin_btn_text_light_normal = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int common_google_signin_btn_text_light_pressed = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int common_ic_googleplayservices = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int common_plus_signin_btn_icon_dark = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int common_plus_signin_btn_icon_dark_disabled = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int common_plus_signin_btn_icon_dark_focused = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int common_plus_signin_btn_icon_dark_normal = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int common_plus_signin_btn_icon_dark_pressed = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int common_plus_signin_btn_icon_light = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int common_plus_signin_btn_icon_light_disabled = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int common_plus_signin_btn_icon_light_focused = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int common_plus_signin_btn_icon_light_normal = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int common_plus_signin_btn_icon_light_pressed = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int common_plus_signin_btn_text_dark = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int common_plus_signin_btn_text_dark_disabled = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int common_plus_signin_btn_text_dark_focused = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int common_plus_signin_btn_text_dark_normal = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int common_plus_signin_btn_text_dark_pressed = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int common_plus_signin_btn_text_light = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int common_plus_signin_btn_text_light_disabled = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int common_plus_signin_btn_text_light_focused = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int common_plus_signin_btn_text_light_normal = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int common_plus_signin_btn_text_light_pressed = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int design_fab_background = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int design_snackbar_background = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int dot1 = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int dotr1 = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int engagement_close = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int engagement_content_title = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int eye = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int farmacia = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int farmacie = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int FirstPageTitle = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int frontPage = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int FullScreen = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int FullScreenViola = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int hamb = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int help = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int helpPassword = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int helpPasswordWhite = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int hockeyapp_btn_background = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int ic_aggFarmaco = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int ic_aggiungi = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int ic_arrow = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int ic_audiotrack = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int ic_audiotrack_light = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int ic_bluetooth_grey = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int ic_bluetooth_white = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int ic_cast_dark = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int ic_cast_disabled_light = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int ic_cast_grey = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int ic_cast_light = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int ic_cast_off_light = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int ic_cast_on_0_light = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int ic_cast_on_1_light = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int ic_cast_on_2_light = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int ic_cast_on_light = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int ic_cast_white = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int ic_cell = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int ic_checked = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int ic_close_dark = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int ic_close_light = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int ic_collapse = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int ic_collapse_00000 = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int ic_collapse_00001 = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int ic_collapse_00002 = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int ic_collapse_00003 = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int ic_collapse_00004 = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int ic_collapse_00005 = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int ic_collapse_00006 = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int ic_collapse_00007 = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int ic_collapse_00008 = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int ic_collapse_00009 = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int ic_collapse_00010 = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int ic_collapse_00011 = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int ic_collapse_00012 = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int ic_collapse_00013 = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int ic_collapse_00014 = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int ic_collapse_00015 = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int ic_durata100 = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int ic_durata25 = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int ic_durata50 = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int ic_durata75 = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int ic_expand = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int ic_expand_00000 = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int ic_expand_00001 = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int ic_expand_00002 = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int ic_expand_00003 = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int ic_expand_00004 = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int ic_expand_00005 = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int ic_expand_00006 = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int ic_expand_00007 = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int ic_expand_00008 = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int ic_expand_00009 = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int ic_expand_00010 = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int ic_expand_00011 = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int ic_expand_00012 = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int ic_expand_00013 = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int ic_expand_00014 = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int ic_expand_00015 = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int ic_launcher = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int ic_mail = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int ic_media_pause = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int ic_media_play = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int ic_media_route_disabled_mono_dark = 2130837808;
			
			// aapt resource value: 0x7f020131
			public const int ic_media_route_off_mono_dark = 2130837809;
			
			// aapt resource value: 0x7f020132
			public const int ic_media_route_on_0_mono_dark = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int ic_media_route_on_1_mono_dark = 2130837811;
			
			// aapt resource value: 0x7f020134
			public const int ic_media_route_on_2_mono_dark = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int ic_media_route_on_mono_dark = 2130837813;
			
			// aapt resource value: 0x7f020136
			public const int ic_menu_archivio = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int ic_menu_calendario = 2130837815;
			
			// aapt resource value: 0x7f020138
			public const int ic_menu_farmacie = 2130837816;
			
			// aapt resource value: 0x7f020139
			public const int ic_menu_medico = 2130837817;
			
			// aapt resource value: 0x7f02013a
			public const int ic_menu_scopri = 2130837818;
			
			// aapt resource value: 0x7f02013b
			public const int ic_menu_settings = 2130837819;
			
			// aapt resource value: 0x7f02013c
			public const int ic_mode_edit = 2130837820;
			
			// aapt resource value: 0x7f02013d
			public const int ic_not_checked = 2130837821;
			
			// aapt resource value: 0x7f02013e
			public const int ic_notSelected = 2130837822;
			
			// aapt resource value: 0x7f02013f
			public const int ic_pause_dark = 2130837823;
			
			// aapt resource value: 0x7f020140
			public const int ic_pause_light = 2130837824;
			
			// aapt resource value: 0x7f020141
			public const int ic_play_dark = 2130837825;
			
			// aapt resource value: 0x7f020142
			public const int ic_play_light = 2130837826;
			
			// aapt resource value: 0x7f020143
			public const int ic_prescrizione = 2130837827;
			
			// aapt resource value: 0x7f020144
			public const int ic_scopriApp = 2130837828;
			
			// aapt resource value: 0x7f020145
			public const int ic_Selected = 2130837829;
			
			// aapt resource value: 0x7f020146
			public const int ic_sms = 2130837830;
			
			// aapt resource value: 0x7f020147
			public const int ic_speaker_dark = 2130837831;
			
			// aapt resource value: 0x7f020148
			public const int ic_speaker_group_dark = 2130837832;
			
			// aapt resource value: 0x7f020149
			public const int ic_speaker_group_light = 2130837833;
			
			// aapt resource value: 0x7f02014a
			public const int ic_speaker_light = 2130837834;
			
			// aapt resource value: 0x7f02014b
			public const int ic_tel = 2130837835;
			
			// aapt resource value: 0x7f02014c
			public const int ic_telegram = 2130837836;
			
			// aapt resource value: 0x7f02014d
			public const int ic_tv_dark = 2130837837;
			
			// aapt resource value: 0x7f02014e
			public const int ic_tv_light = 2130837838;
			
			// aapt resource value: 0x7f02014f
			public const int ic_whatsapp = 2130837839;
			
			// aapt resource value: 0x7f020150
			public const int icon = 2130837840;
			
			// aapt resource value: 0x7f020151
			public const int icona_archivioComunicazioni = 2130837841;
			
			// aapt resource value: 0x7f020152
			public const int icona_archvioFarmaci = 2130837842;
			
			// aapt resource value: 0x7f020153
			public const int icona_calendario = 2130837843;
			
			// aapt resource value: 0x7f020154
			public const int icona_farmacie = 2130837844;
			
			// aapt resource value: 0x7f020155
			public const int icona_impostazioni = 2130837845;
			
			// aapt resource value: 0x7f020156
			public const int icona_info = 2130837846;
			
			// aapt resource value: 0x7f020157
			public const int icona_medico = 2130837847;
			
			// aapt resource value: 0x7f020158
			public const int icona_menu = 2130837848;
			
			// aapt resource value: 0x7f020159
			public const int impostazioni = 2130837849;
			
			// aapt resource value: 0x7f02015a
			public const int left = 2130837850;
			
			// aapt resource value: 0x7f02015b
			public const int logo_regione = 2130837851;
			
			// aapt resource value: 0x7f02015c
			public const int LogoArsenal = 2130837852;
			
			// aapt resource value: 0x7f02015d
			public const int logonlabel = 2130837853;
			
			// aapt resource value: 0x7f02015e
			public const int medico = 2130837854;
			
			// aapt resource value: 0x7f02015f
			public const int menu1 = 2130837855;
			
			// aapt resource value: 0x7f020160
			public const int menu2 = 2130837856;
			
			// aapt resource value: 0x7f020161
			public const int menu3 = 2130837857;
			
			// aapt resource value: 0x7f020162
			public const int menu4 = 2130837858;
			
			// aapt resource value: 0x7f020163
			public const int menu5 = 2130837859;
			
			// aapt resource value: 0x7f020164
			public const int menu6 = 2130837860;
			
			// aapt resource value: 0x7f020165
			public const int menu7 = 2130837861;
			
			// aapt resource value: 0x7f020166
			public const int menu8 = 2130837862;
			
			// aapt resource value: 0x7f020167
			public const int mostraPWD_icon = 2130837863;
			
			// aapt resource value: 0x7f020168
			public const int mr_dialog_material_background_dark = 2130837864;
			
			// aapt resource value: 0x7f020169
			public const int mr_dialog_material_background_light = 2130837865;
			
			// aapt resource value: 0x7f02016a
			public const int mr_ic_audiotrack_light = 2130837866;
			
			// aapt resource value: 0x7f02016b
			public const int mr_ic_cast_dark = 2130837867;
			
			// aapt resource value: 0x7f02016c
			public const int mr_ic_cast_light = 2130837868;
			
			// aapt resource value: 0x7f02016d
			public const int mr_ic_close_dark = 2130837869;
			
			// aapt resource value: 0x7f02016e
			public const int mr_ic_close_light = 2130837870;
			
			// aapt resource value: 0x7f02016f
			public const int mr_ic_media_route_connecting_mono_dark = 2130837871;
			
			// aapt resource value: 0x7f020170
			public const int mr_ic_media_route_connecting_mono_light = 2130837872;
			
			// aapt resource value: 0x7f020171
			public const int mr_ic_media_route_mono_dark = 2130837873;
			
			// aapt resource value: 0x7f020172
			public const int mr_ic_media_route_mono_light = 2130837874;
			
			// aapt resource value: 0x7f020173
			public const int mr_ic_pause_dark = 2130837875;
			
			// aapt resource value: 0x7f020174
			public const int mr_ic_pause_light = 2130837876;
			
			// aapt resource value: 0x7f020175
			public const int mr_ic_play_dark = 2130837877;
			
			// aapt resource value: 0x7f020176
			public const int mr_ic_play_light = 2130837878;

            // aapt resource value: 0x7f020187
            public const int notification_template_icon_bg = 2130837895;

            // aapt resource value: 0x7f020177
			public const int ok = 2130837879;
			
			// aapt resource value: 0x7f020178
			public const int pcircle3_vectorized = 2130837880;
			
			// aapt resource value: 0x7f020179
			public const int Prescription = 2130837881;
			
			// aapt resource value: 0x7f02017a
			public const int recuperaPWD_icon = 2130837882;
			
			// aapt resource value: 0x7f02017b
			public const int right = 2130837883;
			
			// aapt resource value: 0x7f02017c
			public const int RentaZa = 2130837884;
			
			// aapt resource value: 0x7f02017d
			public const int rentaza_icon = 2130837885;
			
			// aapt resource value: 0x7f02017e
			public const int schermataIniziale = 2130837886;
			
			// aapt resource value: 0x7f02017f
			public const int schermataIniziale_1 = 2130837887;
			
			// aapt resource value: 0x7f020180
			public const int scoprilapp = 2130837888;
			
			// aapt resource value: 0x7f020181
			public const int selfie = 2130837889;
			
			// aapt resource value: 0x7f020182
			public const int tutorialicon = 2130837890;
			
			// aapt resource value: 0x7f020183
			public const int vdot1 = 2130837891;
			
			// aapt resource value: 0x7f020184
			public const int vdot2 = 2130837892;
			
			// aapt resource value: 0x7f020185
			public const int whatsapp = 2130837893;
			
			// aapt resource value: 0x7f020186
			public const int whatsapp_selected = 2130837894;
			
			// aapt resource value: 0x7f020054
			public const int ic_setting_dark = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int ic_setting_light = 2130837589;
			
			// aapt resource value: 0x7f020061
			public const int mr_ic_settings_dark = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int mr_ic_settings_light = 2130837602;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
	}
}
#pragma warning restore 1591
