using DS_80.Config;
using System;
using System.Windows;
using System.Windows.Threading;

namespace DS_80.ViewModel
{
    /// <summary>
    /// Maps each front-panel button to an action that depends on Config.Config.CURRENTVIEW. Every
    /// command reads the current view at press time, so the same button moves between screens or
    /// changes a setting depending on which screen is showing. All targets are static delegates on
    /// ViewNavigationVM or ConfigViewModel, invoked with ?. so a delegate that nobody has
    /// registered makes the press do nothing instead of throwing.
    /// </summary>
    public class ButtonNavigationVM : BaseViewModel
    {
        /// <summary>
        /// This timer exists only to detect a long press on the power button. It is created once
        /// and reused for every press.
        /// </summary>
        DispatcherTimer timer;
        /// <summary>
        /// True only between the preview down and preview up of the power button.
        /// </summary>
        bool isButtonHeld;
        
        public RelayCommand<object> leftArrow { get; private set; }
        public RelayCommand<object> topArrow { get; private set; }
        public RelayCommand<object> rightArrow { get; private set; }
        public RelayCommand<object> bottomArrow{ get; private set; }
        public RelayCommand<object> menu { get; private set; }
        public RelayCommand<object> ent { get; private set; }
        public RelayCommand<object> disp { get; private set; }
        public RelayCommand<object> dim { get; private set; }
        public RelayCommand<object> start { get; private set; }
        public RelayCommand<object> power { get; private set; }
        public RelayCommand<object> powerPreviewDown { get; private set; }
        public RelayCommand<object> powerPreviewUp { get; private set; }

        public ButtonNavigationVM()
        {

            //Khởi tạo timer
            timer = new DispatcherTimer();
            // timeShutdown is given in seconds and converted here to milliseconds. For example, a
            // value of 3 gives 3000 ms, so the power button must be held for 3 seconds. A value of
            // zero or less gives a zero or invalid interval, so this value should stay positive.
            timer.Interval = TimeSpan.FromMilliseconds(Config.Config.timeShutdown*1000);
            timer.Tick += Timer_Tick;

            leftArrow = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                // Left and right only act on screens that have a horizontal choice. On adjust
                // screens they step to the neighbouring field. On contrast, dimmer and demo speed
                // screens they lower or raise a value. Any view not listed falls to default and is
                // ignored.
                switch (Config.Config.CURRENTVIEW)
                {
                    //MainView
                    case Config.Config.VIEW_NAVIGATE.MAIN_VIEW:
                        break;
                    //Contrast
                    case Config.Config.VIEW_NAVIGATE.CONTRAST_VIEW:
                        // The getter returns a command that is executed at once with no parameter.
                        // If the getter is registered but returns null, this line throws, because
                        // ?. guards only the delegate and not its result.
                        ConfigViewModel.getDContrast?.Invoke().Execute(null);
                        break;
                    //Dimmer
                    case Config.Config.VIEW_NAVIGATE.DIMMER_VIEW:
                        ConfigViewModel.getDDimmer?.Invoke().Execute(null);
                        break;
                    //Menu >> DRD >> Đặt >> 4 cậu lệnh còn lại
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_2:
                        // Left walks the DRD set-adjust fields backwards, from field N to field
                        // N-1. Field 1 has no case, so left on the first field does nothing.
                        ViewNavigationVM.OPEN_SET_DISPLAY_ADJUST_1_ACT?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_3:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ADJUST_2_ACT?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_4:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ADJUST_3_ACT?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_5:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ADJUST_4_ACT?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_6:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ADJUST_5_ACT?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DEMO_SPEED_ADJUST:
                        // On the demo speed screen, left lowers the speed and right raises it.
                        ConfigViewModel.decreaseDemoSpeed?.Invoke();
                        break;
                    //Tàu >> XDR OFFSET >> Xê dịch XDG GNSS
                    case Config.Config.VIEW_NAVIGATE.XDR_OFFSET_2:
                        ViewNavigationVM.OPEN_XDR_OFFSET_1_ACT?.Invoke();
                        break;
                    //Tàu >> TRACK DEPTH >> Cảnh báo chiều sâu
                    case Config.Config.VIEW_NAVIGATE.TRACK_DEPTH_2:
                        ViewNavigationVM.OPEN_TRACK_DEPTH_1_ACT?.Invoke();
                        break;
                    //Tàu >> SPEED OFFSET/PITOT >> SPEED OFFSET   
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_2:
                        ViewNavigationVM.OPEN_SPEED_OFFSET_1_ACT?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_3:
                        ViewNavigationVM.OPEN_SPEED_OFFSET_2_ACT?.Invoke();
                        break;
                    default:
                        break;
                }
            });

            topArrow = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                // Up moves to the previous item in a list screen. On adjust screens it increases
                // the selected value instead. Views without a case, such as the top item of a
                // list, ignore the press.
                switch (Config.Config.CURRENTVIEW)
                {
                    //Menu >> Demo >> Demo_Tốc độ
                    case Config.Config.VIEW_NAVIGATE.MENU_DEMO:
                        ViewNavigationVM.OPEN_MENU_DISTANCE_ACT?.Invoke();
                        break;
                    //Menu >> Hệ thống MENU >> Demo 
                    case Config.Config.VIEW_NAVIGATE.MENU_SYSTEM_MENU:
                        ViewNavigationVM.OPEN_MENU_DEMO_ACT?.Invoke();
                        break;
                    //Menu >> Hệ thống MENU 2 >> Hệ thống MENU 2
                    case Config.Config.VIEW_NAVIGATE.MENU_SYSTEM_MENU2:
                        ViewNavigationVM.OPEN_MENU_SYSTEM_MENU_ACT?.Invoke();
                        break;
                    //Menu DRD >> Ngày tuần thứ >> Hiển thị/ Ẩn   2
                    case Config.Config.VIEW_NAVIGATE.DRD_DATE_DISPLAY_2:
                        ViewNavigationVM.OPEN_DATE_DISPLAY_1_ACT?.Invoke();
                        break;

                    //Menu DRD >> Đặt
                    case Config.Config.VIEW_NAVIGATE.DRD_SET:
                        ViewNavigationVM.OPEN_RESET_DISPLAY_ACT?.Invoke();
                        break;
                    //Menu DRD >> Tiép
                    case Config.Config.VIEW_NAVIGATE.DRD_RESET:
                        ViewNavigationVM.OPEN_DATE_DISPLAY_ACT?.Invoke();
                        break;
                    //DRD >> Tiép 2
                    case Config.Config.VIEW_NAVIGATE.DRD_RESET_2:
                        ViewNavigationVM.OPEN_RESET_DISPLAY_1_ACT?.Invoke();
                        break;

                    //Menu DRD >> Đặt >> Hiển thị khoảng cách chạy
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_1:
                        // The plusSetDRPn and minusSetDRPn delegates pair with DRD_SET_ADJUST_n.
                        // Up increments the field and down decrements it, and any limits are
                        // enforced inside ConfigViewModel.
                        ConfigViewModel.plusSetDRP1?.Invoke();
                        break;
                    //Bearing cog AVG
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_2:
                        ConfigViewModel.plusSetDRP2?.Invoke();
                        break;
                    //Reset1 chạy dài
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_3:
                        ConfigViewModel.plusSetDRP3?.Invoke();
                        break;
                    //Reset2     
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_4:
                        ConfigViewModel.plusSetDRP4?.Invoke();
                        break;
                    //AVG Range time
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_5:
                        ConfigViewModel.plusSetDRP5?.Invoke();
                        break;
                    //Scale
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_6:
                        ConfigViewModel.plusSetDRP6?.Invoke();
                        break;

                    //Menu >> Demo>> Ngày tuần thứ >> Hiển thị/ Ẩn
                    case Config.Config.VIEW_NAVIGATE.DEMO_DATE_DISPLAY:
                        ViewNavigationVM.OPEN_DEMO_SPEED_ACT?.Invoke();
                        break;
                    //Menu >> Demo>> Ngày tuần tháng>> Hiển thị/ Ẩn 2
                    case Config.Config.VIEW_NAVIGATE.DEMO_DATE_DISPLAY_2:
                        ViewNavigationVM.OPEN_DEMO_DATE_DISPLAY_1_ACT?.Invoke();
                        break;

                    //Tàu >> SPD/Tập GPS/Chọn phương tiện tham khảo tốc độ >> SPD 
                    case Config.Config.VIEW_NAVIGATE.SPD_DATE_SELECT:
                        // The ship submenu list runs, top to bottom, as ship speed average, speed
                        // offset, track depth, XDR offset, then SPD. Up and down here walk that
                        // order in opposite directions, so the two switches must be edited
                        // together.
                        ViewNavigationVM.OPEN_XDR_OFFSET_ACT?.Invoke();
                        break;
                    //Tàu >> XDR OFFSET >> XDR OFFSET
                    case Config.Config.VIEW_NAVIGATE.XDR_OFFSET:
                        ViewNavigationVM.OPEN_TRACK_DEPTH_ACT?.Invoke();
                        break;
                    //Tàu >> TRACK DEPTH >> TRACK DEPTH
                    case Config.Config.VIEW_NAVIGATE.TRACK_DEPTH:
                        ViewNavigationVM.OPEN_SPEED_OFFSET_ACT?.Invoke();
                        break;
                    //Tàu >> SPEED OFFSET/PITOT >> SPEED OFFSET
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET:
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_ACT?.Invoke();
                        break;
                    //Tàu >> SPD/Tập GPS/Chọn phương tiện tham khảo tốc độ >> SPD 2
                    case Config.Config.VIEW_NAVIGATE.SPD_DATE_SELECT_2:
                        ViewNavigationVM.OPEN_SPD_DATE_1_ACT?.Invoke();
                        break;
                    //Tàu >> Tốc độ tàu trung bình >> Tốc độ tàu trung bình Range Time 4s
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG_4:
                        // The range-time options are listed with SHIP_SPEED_AVG_1 at the top. Up
                        // moves from n to n-1, and down moves from n to n+1.
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_3_ACT?.Invoke();
                        break;
                    //Tàu >> Tốc độ tàu trung bình >> Tốc độ tàu trung bình Range Time 8s
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG_3:
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_2_ACT?.Invoke();
                        break;
                    //Tàu >> Tốc độ tàu trung bình >> Tốc độ tàu trung bình Range Time 16s
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG_2:
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_1_ACT?.Invoke();
                        break;
                    //Tàu >> XDR OFFSET >> Xê dịch XDR GPS
                    case Config.Config.VIEW_NAVIGATE.XDR_OFFSET_1:
                        ConfigViewModel.plusXDROffset1?.Invoke();
                        break;
                    //Tàu >> XDR OFFSET >> Xê dịch XDG GNSS
                    case Config.Config.VIEW_NAVIGATE.XDR_OFFSET_2:
                        ConfigViewModel.plusXDROffset2?.Invoke();
                        break;
                    //Tàu >> TRACK DEPTH >> Thiết lập chiều sâu thiết bị
                    case Config.Config.VIEW_NAVIGATE.TRACK_DEPTH_1:
                        ConfigViewModel.plusTrackDepth1?.Invoke();
                        break;
                    //Tàu >> TRACK DEPTH >> Cảnh báo chiều sâu
                    case Config.Config.VIEW_NAVIGATE.TRACK_DEPTH_2:
                        ConfigViewModel.plusTrackDepth2?.Invoke();
                        break;
                    //Tàu >> SPEED OFFSET/PITOT >> Thiết lập bù tốc độ
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_1:
                        // On this field both up and down call the same setter rather than a
                        // plus/minus pair, so either arrow triggers the same change.
                        ConfigViewModel.setSpeedOffset1?.Invoke();
                        break;
                    //Tàu >> SPEED OFFSET/PITOT >> Hướng trục pitot
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_2:
                        ConfigViewModel.plusSpeedOffset2?.Invoke();
                        break;
                    //Tàu >> SPEED OFFSET/PITOT >> Hướng trục pitot 2
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_3:
                        ConfigViewModel.plusSpeedOffset3?.Invoke();
                        break;

                    //Hệ thống 2 MENU 2  >> Hệ thống TEST
                    case Config.Config.VIEW_NAVIGATE.SYS2_DIMMER:
                        ViewNavigationVM.OPEN_SYS2_TEST_ACT?.Invoke();
                        break;
                    //Hệ thống 2 MENU 2  >> Hệ thống DIMMER LCD
                    case Config.Config.VIEW_NAVIGATE.SYS2_LANGUAGE:
                        ViewNavigationVM.OPEN_SYS2_DIMMER_ACT?.Invoke();
                        break;
                    //Hệ thống 2 MENU 2  >> Hệ thống DIMMER LCD >> Thay đổi Canh Sáng LCD
                    case Config.Config.VIEW_NAVIGATE.SYS2_DIMMER_2:
                        ViewNavigationVM.OPEN_SYS2_DIMMER_1_ACT?.Invoke();
                        break;

                    //Hệ thống 2 MENU 2  >> Hệ thống Ngôn Ngữ >> Thay đổi Ngôn Ngữ
                    case Config.Config.VIEW_NAVIGATE.SYS2_LANGUAGE_2:
                        ViewNavigationVM.OPEN_SYS2_LANGUAGE_1_ACT?.Invoke();
                        break;
                    default:
                        break;
                }
            });

            rightArrow = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                // Right mirrors left: it steps to the next adjust field (N to N+1) or raises the
                // value. The last field of each group has no case, so right stops there.
                switch (Config.Config.CURRENTVIEW)
                {
                    //MainView
                    case Config.Config.VIEW_NAVIGATE.MAIN_VIEW:
                        break;
                    //Contrast
                    case Config.Config.VIEW_NAVIGATE.CONTRAST_VIEW:
                        ConfigViewModel.getInContrast?.Invoke().Execute(null);
                        break;
                    //Dimmer
                    case Config.Config.VIEW_NAVIGATE.DIMMER_VIEW:
                        ConfigViewModel.getInDimmer?.Invoke().Execute(null);
                        break;
                    //Demo >> Tốc độ
                    case Config.Config.VIEW_NAVIGATE.DEMO_SPEED_ADJUST:
                        ConfigViewModel.increaseDemoSpeed?.Invoke();
                        break;
                    //Menu DRD >> Đặt >> Hiển thị khoảng cách chạy
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_1:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ADJUST_2_ACT?.Invoke();
                        break;
                    //Menu >> DRD >> Đặt >> Cờ Bearing/COG/AVG
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_2:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ADJUST_3_ACT?.Invoke();
                        break;
                    //Menu >> DRD >> Đặt >> Cờ Reset 1, 
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_3:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ADJUST_4_ACT?.Invoke();
                        break;
                    //Menu >> DRD >> Đặt >> Cờ Reset 2,
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_4:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ADJUST_5_ACT?.Invoke();
                        break;
                    //Menu >> DRD >> Đặt >> Cờ Range time, 
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_5:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ADJUST_6_ACT?.Invoke();
                        break;
                    //Tàu >> SPD >> Xê dịch SPD GPS
                    case Config.Config.VIEW_NAVIGATE.XDR_OFFSET_1:
                        ViewNavigationVM.OPEN_XDR_OFFSET_2_ACT?.Invoke();
                        break;
                    //Tàu >> TRACK DEPTH >> Deep
                    case Config.Config.VIEW_NAVIGATE.TRACK_DEPTH_1:
                        ViewNavigationVM.OPEN_TRACK_DEPTH_2_ACT?.Invoke();
                        break;
                    //Tàu >> SPEED OFFSET/PITOT >> SPEED OFFSET
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_1:
                        ViewNavigationVM.OPEN_SPEED_OFFSET_2_ACT?.Invoke();
                        break;
                    //Tàu >> SPEED OFFSET/PITOT >> SPEED OFFSET
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_2:
                        ViewNavigationVM.OPEN_SPEED_OFFSET_3_ACT?.Invoke();
                        break;
                    default:
                        break;
                }
            });

            bottomArrow = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                // Down mirrors up over the same lists, reversed. Any change to the order of a menu
                // has to be made in both switches.
                switch (Config.Config.CURRENTVIEW)
                {
                    //Menu >> DRD >> Khoảng cách chky
                    case Config.Config.VIEW_NAVIGATE.MENU_DISTANCE_RUN:
                        ViewNavigationVM.OPEN_MENU_DEMO_ACT?.Invoke();
                        break;
                    //Menu >> Demo >> Demo_Tốc độ
                    case Config.Config.VIEW_NAVIGATE.MENU_DEMO:
                        ViewNavigationVM.OPEN_MENU_SYSTEM_MENU_ACT?.Invoke();
                        break;
                    //Menu >> Hệ thống MENU >> Demo 
                    case Config.Config.VIEW_NAVIGATE.MENU_SYSTEM_MENU:
                        ViewNavigationVM.OPEN_MENU_SYSTEM_MENU2_ACT?.Invoke();
                        break;
                    //Menu DRD >> Ngày tuần thứ >> Hiển thị/ Ẩn
                    case Config.Config.VIEW_NAVIGATE.DRD_DATE_DISPLAY:
                        ViewNavigationVM.OPEN_RESET_DISPLAY_ACT?.Invoke();
                        break;
                    //Menu DRD >> Ngày tuần thứ >> Hiển thị/ Ẩn   2
                    case Config.Config.VIEW_NAVIGATE.DRD_DATE_DISPLAY_1:
                        ViewNavigationVM.OPEN_DATE_DISPLAY_2_ACT?.Invoke();
                        break;

                    //Menu DRD >> Đặt
                    case Config.Config.VIEW_NAVIGATE.DRD_RESET_1:
                        ViewNavigationVM.OPEN_RESET_DISPLAY_2_ACT?.Invoke();
                        break;
                    //Menu DRD >> Tiep
                    case Config.Config.VIEW_NAVIGATE.DRD_RESET:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ACT?.Invoke();
                        break;


                    //Menu DRD >> Đặt >> Hiển thị khoảng cách chạy
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_1:
                        ConfigViewModel.minusSetDRP1?.Invoke();
                        break;
                    //Bearing cog AVG
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_2:
                        ConfigViewModel.minusSetDRP2?.Invoke();
                        break;
                    //Reset1 chạy dài
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_3:
                        ConfigViewModel.minusSetDRP3?.Invoke();
                        break;
                    //Reset2     
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_4:
                        ConfigViewModel.minusSetDRP4?.Invoke();
                        break;
                    //AVG Range time
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_5:
                        ConfigViewModel.minusSetDRP5?.Invoke();
                        break;
                    //Scale
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_6:
                        ConfigViewModel.minusSetDRP6?.Invoke();
                        break;

                    //Menu >> Demo >> Tốc độ
                    case Config.Config.VIEW_NAVIGATE.DEMO_SPEED:
                        ViewNavigationVM.OPEN_DEMO_DATE_DISPLAY_ACT?.Invoke();
                        break;
                    //Menu >> Demo >> Ngày tuần thứ >> Hiển thị/ Ẩn
                    case Config.Config.VIEW_NAVIGATE.DEMO_DATE_DISPLAY_1:
                        ViewNavigationVM.OPEN_DEMO_DATE_DISPLAY_2_ACT?.Invoke();
                        break;
                    //Menu >> Tàu >> Tốc độ tàu trung bình
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG:
                        ViewNavigationVM.OPEN_SPEED_OFFSET_ACT?.Invoke();
                        break;
                    //Menu >> Tàu >> SPEED OFFSET/PITOT
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET:
                        ViewNavigationVM.OPEN_TRACK_DEPTH_ACT?.Invoke();
                        break;
                    //Menu >> Tàu >> TRACK DEPTH
                    case Config.Config.VIEW_NAVIGATE.TRACK_DEPTH:
                        ViewNavigationVM.OPEN_XDR_OFFSET_ACT?.Invoke();
                        break;
                    //Menu >> Tàu >> XDR OFFSET
                    case Config.Config.VIEW_NAVIGATE.XDR_OFFSET:
                        ViewNavigationVM.OPEN_SPD_DATE_ACT?.Invoke();
                        break;
                    //Menu >> Tàu >> XDR OFFSET >> Xê dịch XDR GPS
                    case Config.Config.VIEW_NAVIGATE.XDR_OFFSET_1:
                        ConfigViewModel.minusXDROffset1?.Invoke();
                        break;
                    //Menu >> Tàu >> XDR OFFSET >> Xê dịch XDG GNSS
                    case Config.Config.VIEW_NAVIGATE.XDR_OFFSET_2:
                        ConfigViewModel.minusXDROffset2?.Invoke();
                        break;
                    //Menu >> Tàu >> SPD/Tập GPS/Chọn phương tiện tham khảo tốc độ >> SPD 
                    case Config.Config.VIEW_NAVIGATE.SPD_DATE_SELECT_1:
                        ViewNavigationVM.OPEN_SPD_DATE_2_ACT?.Invoke();
                        break;
                    //Menu >> Tàu >> Tốc độ tàu trung bình >> Tốc độ tàu trung bình Range Time 2
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG_1:
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_2_ACT?.Invoke();
                        break;
                    //Menu >> Tàu >> Tốc độ tàu trung bình >> Tốc độ tàu trung bình Range Time 3
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG_2:
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_3_ACT?.Invoke();
                        break;
                    //Menu >> Tàu >> Tốc độ tàu trung bình >> Tốc độ tàu trung bình Range Time 4
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG_3:
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_4_ACT?.Invoke();
                        break;
                    //Menu >> Tàu >> TRACK DEPTH >> Thiết lập chiều sâu thiết bị
                    case Config.Config.VIEW_NAVIGATE.TRACK_DEPTH_1:
                        ConfigViewModel.minusTrackDepth1?.Invoke();
                        break;
                    //Menu >> Tàu >> TRACK DEPTH >> Cảnh báo chiều sâu
                    case Config.Config.VIEW_NAVIGATE.TRACK_DEPTH_2:
                        ConfigViewModel.minusTrackDepth2?.Invoke();
                        break;
                    //Menu >> Tàu >> SPEED OFFSET/PITOT >> Thiết lập bù tốc độ
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_1:
                        ConfigViewModel.setSpeedOffset1?.Invoke();
                        break;
                    //Menu >> Tàu >> SPEED OFFSET/PITOT >> Hướng trục pitot
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_2:
                        ConfigViewModel.minusSpeedOffset2?.Invoke();
                        break;
                    //Menu >> Tàu >> SPEED OFFSET/PITOT >> Hướng trục pitot 2
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_3:
                        ConfigViewModel.minusSpeedOffset3?.Invoke();
                        break;
                    //Hệ thống 2 MENU 2  >> Hệ thống TEST
                    case Config.Config.VIEW_NAVIGATE.SYS2_TEST:
                        ViewNavigationVM.OPEN_SYS2_DIMMER_ACT?.Invoke();
                        break;
                    //Hệ thống 2 MENU 2  >> Hệ thống DIMMER LCD
                    case Config.Config.VIEW_NAVIGATE.SYS2_DIMMER:
                        ViewNavigationVM.OPEN_SYS2_LANGUAGE_ACT?.Invoke();
                        break;
                    //Hệ thống 2 MENU 2  >> Hệ thống DIMMER LCD >> Thay đổi Canh Sáng LCD
                    case Config.Config.VIEW_NAVIGATE.SYS2_DIMMER_1:
                        ViewNavigationVM.OPEN_SYS2_DIMMER_2_ACT?.Invoke();
                        break;

                    //Hệ thống 2 MENU 2  >> Hệ thống Ngôn Ngữ >> Thay đổi Ngôn Ngữ
                    case Config.Config.VIEW_NAVIGATE.SYS2_LANGUAGE_1:
                        ViewNavigationVM.OPEN_SYS2_LANGUAGE_2_ACT?.Invoke();
                        break;
                    default:
                        break;
                }
            });

            menu = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                // Menu acts as "back". From the main, contrast or dimmer screens it opens the top
                // menu. From a submenu it returns to the parent list. Adjust and selection screens
                // not listed here ignore it, so their changes are left only through enter.
                switch (Config.Config.CURRENTVIEW)
                {
                    //MainView
                    case Config.Config.VIEW_NAVIGATE.MAIN_VIEW:
                        ViewNavigationVM.OPEN_MENU_ACT?.Invoke();
                        break;
                    //Contrast
                    case Config.Config.VIEW_NAVIGATE.CONTRAST_VIEW:
                        ViewNavigationVM.OPEN_MENU_ACT?.Invoke();
                        break;
                    //Dimmer
                    case Config.Config.VIEW_NAVIGATE.DIMMER_VIEW:
                        ViewNavigationVM.OPEN_MENU_ACT?.Invoke();
                        break;
                    //Menu >> DRD
                    case Config.Config.VIEW_NAVIGATE.DRD_DATE_DISPLAY:
                    case Config.Config.VIEW_NAVIGATE.DRD_RESET:
                    case Config.Config.VIEW_NAVIGATE.DRD_SET:
                        ViewNavigationVM.OPEN_MENU_ACT?.Invoke();
                        break;
                    //Menu >> Demo
                    case Config.Config.VIEW_NAVIGATE.DEMO_SPEED:
                    case Config.Config.VIEW_NAVIGATE.DEMO_DATE_DISPLAY:
                        ViewNavigationVM.OPEN_MENU_DEMO_ACT?.Invoke();
                        break;
                    // Inside the demo date submenu, menu goes back one level to the date display
                    // list rather than to the demo menu.
                    case Config.Config.VIEW_NAVIGATE.DEMO_DATE_DISPLAY_ON:
                        ViewNavigationVM.OPEN_DEMO_DATE_DISPLAY_ACT?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DEMO_SPEED_ADJUST:
                        ViewNavigationVM.OPEN_DEMO_SPEED_ACT?.Invoke();
                        break;
                    //Tàu >> SPD/Tập GPS/Chọn phương tiện tham khảo tốc độ 
                    case Config.Config.VIEW_NAVIGATE.SPD_DATE_SELECT_GPS:
                        ViewNavigationVM.OPEN_SPD_DATE_ACT?.Invoke();
                        break;
                    //Tàu >> 
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG:
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET:
                    case Config.Config.VIEW_NAVIGATE.TRACK_DEPTH:
                    case Config.Config.VIEW_NAVIGATE.XDR_OFFSET:
                    case Config.Config.VIEW_NAVIGATE.SPD_DATE_SELECT:
                        // Every ship submenu item returns to MENU_SYSTEM_MENU, the list entry from
                        // which enter opens the ship speed average screen.
                        ViewNavigationVM.OPEN_MENU_SYSTEM_MENU_ACT?.Invoke();
                        break;

                    //Hệ thống 2 MENU 2  >> Hệ thống TEST
                    case Config.Config.VIEW_NAVIGATE.SYS2_TEST:
                    //Hệ thống 2 MENU 2  >> Hệ thống DIMMER LCD
                    case Config.Config.VIEW_NAVIGATE.SYS2_DIMMER:
                    //Hệ thống 2 MENU 2  >> Hệ thống Ngôn Ngữ
                    case Config.Config.VIEW_NAVIGATE.SYS2_LANGUAGE:
                        ViewNavigationVM.OPEN_MENU_SYSTEM_MENU2_ACT?.Invoke();
                        break;
                    default:
                        break;
                }
            });

            ent = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                // Enter either opens the highlighted item or confirms a choice. On a confirm, the
                // parent screen is opened first and the setter is called after it. The setters may
                // depend on CURRENTVIEW having already changed, so this order should be kept.
                switch (Config.Config.CURRENTVIEW)
                {
                    //Contrast
                    case Config.Config.VIEW_NAVIGATE.CONTRAST_VIEW:
                        ViewNavigationVM.OPEN_MAIN_VIEW?.Invoke();
                        break;
                    //Dimmer
                    case Config.Config.VIEW_NAVIGATE.DIMMER_VIEW:
                        ViewNavigationVM.OPEN_MAIN_VIEW?.Invoke();
                        break;
                    //Menu >> DRD 
                    case Config.Config.VIEW_NAVIGATE.MENU_DISTANCE_RUN:
                        ViewNavigationVM.OPEN_DATE_DISPLAY_ACT?.Invoke();
                        break;
                    //Menu >> Demo
                    case Config.Config.VIEW_NAVIGATE.MENU_DEMO:
                        ViewNavigationVM.OPEN_DEMO_SPEED_ACT?.Invoke();
                        break;
                    //Menu >> DRD >> Ngày tuần thứ >> Hiển thị/ Ẩn
                    case Config.Config.VIEW_NAVIGATE.DRD_DATE_DISPLAY:
                        ViewNavigationVM.OPEN_DATE_DISPLAY_1_ACT?.Invoke();
                        break;
                    //Menu >> DRD >> Ngày tuần thứ >> Hiển thị hoặc không hiển thị  
                    case Config.Config.VIEW_NAVIGATE.DRD_DATE_DISPLAY_1:
                        ViewNavigationVM.OPEN_DATE_DISPLAY_ACT?.Invoke();
                        // The _1 and _2 screens are the two options of a binary choice. Enter
                        // commits the option currently shown and returns to the list.
                        ConfigViewModel.setDateDisplay1?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DRD_DATE_DISPLAY_2:
                        ViewNavigationVM.OPEN_DATE_DISPLAY_ACT?.Invoke();
                        ConfigViewModel.setDateDisplay2?.Invoke();
                        break;
                    //Menu >> DRD >> Đặt
                    case Config.Config.VIEW_NAVIGATE.DRD_RESET:
                        ViewNavigationVM.OPEN_RESET_DISPLAY_1_ACT?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DRD_RESET_1:
                        ViewNavigationVM.OPEN_RESET_DISPLAY_ACT?.Invoke();
                        ConfigViewModel.setReset1?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DRD_RESET_2:
                        ViewNavigationVM.OPEN_RESET_DISPLAY_ACT?.Invoke();
                        ConfigViewModel.setReset2?.Invoke();
                        break;
                    //Menu >> DRD >> Đặt
                    case Config.Config.VIEW_NAVIGATE.DRD_SET:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ADJUST_1_ACT?.Invoke();
                        break;
                    //Menu >> DRD >> Đặt >> Hiển thị khoàng cách chạy
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_1:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ACT?.Invoke();
                        // All six DRD adjust fields save through one setter. Up and down change
                        // only the working values, and this call commits them all at once when the
                        // user leaves to DRD_SET.
                        ConfigViewModel.setDistanceRunDisplay?.Invoke();
                        break;
                    //Menu >> DRD >> Đặt >> Hiển thị khoàng cách chạy 2
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_2:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ACT?.Invoke();
                        ConfigViewModel.setDistanceRunDisplay?.Invoke();
                        break;
                    //Menu >> DRD >> Đặt >> Hiển thị khoàng cách chạy 3
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_3:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ACT?.Invoke();
                        ConfigViewModel.setDistanceRunDisplay?.Invoke();
                        break;
                    //Menu >> DRD >> Đặt >> Hiển thị khoàng cách chạy 4
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_4:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ACT?.Invoke();
                        ConfigViewModel.setDistanceRunDisplay?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_5:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ACT?.Invoke();
                        ConfigViewModel.setDistanceRunDisplay?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DRD_SET_ADJUST_6:
                        ViewNavigationVM.OPEN_SET_DISPLAY_ACT?.Invoke();
                        ConfigViewModel.setDistanceRunDisplay?.Invoke();
                        break;
                    //Tàu >> XDR OFFSET
                    case Config.Config.VIEW_NAVIGATE.XDR_OFFSET_1:
                    case Config.Config.VIEW_NAVIGATE.XDR_OFFSET_2:
                        ViewNavigationVM.OPEN_XDR_OFFSET_ACT?.Invoke();
                        // Both offset fields are committed together by one setter when either
                        // screen is confirmed.
                        ConfigViewModel.setXDROffset?.Invoke();
                        break;

                    //Tàu >> SPEED OFFSET/PITOT
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_1:
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_2:
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET_3:
                        ViewNavigationVM.OPEN_SPEED_OFFSET_ACT?.Invoke();
                        // All three speed offset screens commit through setSpeedOffset and return
                        // to the SPEED_OFFSET list.
                        ConfigViewModel.setSpeedOffset?.Invoke();
                        break;

                    //Menu >> Demo >> Tốc độ
                    case Config.Config.VIEW_NAVIGATE.DEMO_SPEED:
                        ViewNavigationVM.OPEN_DEMO_SPEED_ADJ_ACT?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DEMO_SPEED_ADJUST:
                        ViewNavigationVM.OPEN_DEMO_SPEED_ACT?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DEMO_DATE_DISPLAY:
                        ViewNavigationVM.OPEN_DEMO_DATE_DISPLAY_1_ACT?.Invoke();
                        break;
                    //Menu >> Demo >> Ngày tuần thứ >> Hiển thị hoạc không hiển thị
                    case Config.Config.VIEW_NAVIGATE.DEMO_DATE_DISPLAY_1:
                        ViewNavigationVM.OPEN_DEMO_DATE_DISPLAY_ACT?.Invoke();
                        ConfigViewModel.setDemoDateDisplay1?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.DEMO_DATE_DISPLAY_2:
                        // Choosing the second option leads to DEMO_DATE_DISPLAY_ON instead of back
                        // to the list. From there, menu returns to the date display list.
                        ViewNavigationVM.OPEN_DEMO_DATE_DISPLAY_ON_ACT?.Invoke();
                        ConfigViewModel.setDemoDateDisplay2?.Invoke();
                        break;

                    //Menu >> Tàu >> Tốc độ tàu trung bình
                    case Config.Config.VIEW_NAVIGATE.MENU_SYSTEM_MENU:
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_ACT?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG:
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_1_ACT?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG_1:
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_ACT?.Invoke();
                        ConfigViewModel.setShipSpeedAVG1?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG_2:
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_ACT?.Invoke();
                        ConfigViewModel.setShipSpeedAVG2?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG_3:
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_ACT?.Invoke();
                        ConfigViewModel.setShipSpeedAVG3?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.SHIP_SPEED_AVG_4:
                        ViewNavigationVM.OPEN_SHIP_SPEED_AVG_ACT?.Invoke();
                        ConfigViewModel.setShipSpeedAVG4?.Invoke();
                        break;

                    //Menu >> Tàu >> SPD/Tập GPS/Chọn phương tiện tham khảo tốc độ
                    case Config.Config.VIEW_NAVIGATE.SPD_DATE_SELECT:
                        ViewNavigationVM.OPEN_SPD_DATE_1_ACT?.Invoke();
                        break;

                    case Config.Config.VIEW_NAVIGATE.SPD_DATE_SELECT_1:
                        // Selecting option 1 moves on to the GPS sub-screen rather than back to
                        // SPD_DATE_SELECT, while option 2 returns to the list.
                        ViewNavigationVM.OPEN_SPD_DATE_GPS_ACT?.Invoke();
                        ConfigViewModel.setSPDDateSelect1?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.SPD_DATE_SELECT_2:
                        ViewNavigationVM.OPEN_SPD_DATE_ACT?.Invoke();
                        ConfigViewModel.setSPDDateSelect2?.Invoke();
                        break;

                    //Menu >> Tàu >> XDR OFFSET
                    case Config.Config.VIEW_NAVIGATE.XDR_OFFSET:
                        ViewNavigationVM.OPEN_XDR_OFFSET_1_ACT?.Invoke();
                        break;
                    //Menu >> Tàu >> TRACK DEPTH
                    case Config.Config.VIEW_NAVIGATE.TRACK_DEPTH:
                        ViewNavigationVM.OPEN_TRACK_DEPTH_1_ACT?.Invoke();
                        break;
                    //Menu >> Tàu >> TRACK DEPTH >> Thiết lập chiều sâu thiết bị
                    case Config.Config.VIEW_NAVIGATE.TRACK_DEPTH_1:
                    //Menu >> Tàu >> TRACK DEPTH >> Cảnh báo chiều sâu
                    case Config.Config.VIEW_NAVIGATE.TRACK_DEPTH_2:
                        ViewNavigationVM.OPEN_TRACK_DEPTH_ACT?.Invoke();
                        // Both track depth fields, the device depth and the depth alarm, are
                        // committed by a single setter.
                        ConfigViewModel.setTrackDepth?.Invoke();
                        break;

                    //Tàu >> SPEED OFFSET/PITOT
                    case Config.Config.VIEW_NAVIGATE.SPEED_OFFSET:
                        ViewNavigationVM.OPEN_SPEED_OFFSET_1_ACT?.Invoke();
                        break;

                    //Menu System2 >> Test
                    case Config.Config.VIEW_NAVIGATE.MENU_SYSTEM_MENU2:
                        ViewNavigationVM.OPEN_SYS2_TEST_ACT?.Invoke();
                        break;
                    //Menu System2 >> Hệ thống Dimmer LCD
                    case Config.Config.VIEW_NAVIGATE.SYS2_DIMMER:
                        ViewNavigationVM.OPEN_SYS2_DIMMER_1_ACT?.Invoke();
                        break;
                    //Menu System2 >> Hệ thống Dimmer LCD >> Thay đổi LCD
                    case Config.Config.VIEW_NAVIGATE.SYS2_DIMMER_1:
                        ViewNavigationVM.OPEN_SYS2_DIMMER_ACT?.Invoke();
                        // The dimmer and language choices each have two options. The matching
                        // setter applies the option that was shown when enter was pressed.
                        ConfigViewModel.setDimmerOption1?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.SYS2_DIMMER_2:
                        ViewNavigationVM.OPEN_SYS2_DIMMER_ACT?.Invoke();
                        ConfigViewModel.setDimmerOption2?.Invoke();
                        break;
                    //Menu System2 >> Hệ thống Ngôn ngữ
                    case Config.Config.VIEW_NAVIGATE.SYS2_LANGUAGE:
                        ViewNavigationVM.OPEN_SYS2_LANGUAGE_1_ACT?.Invoke();
                        break;
                    //Menu System2 >> Hệ thống Ngôn ngữ >> Thay đổi ngôn ngữ
                    case Config.Config.VIEW_NAVIGATE.SYS2_LANGUAGE_1:
                        ViewNavigationVM.OPEN_SYS2_LANGUAGE_ACT?.Invoke();
                        ConfigViewModel.setLanguageOption1?.Invoke();
                        break;
                    case Config.Config.VIEW_NAVIGATE.SYS2_LANGUAGE_2:
                        ViewNavigationVM.OPEN_SYS2_LANGUAGE_ACT?.Invoke();
                        ConfigViewModel.setLanguageOption2?.Invoke();
                        break;
                    default:
                        break;
                }
            });

            // Display always returns to the main view, whatever screen is showing, without
            // committing any pending adjustment.
            disp = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                ViewNavigationVM.OPEN_MAIN_VIEW?.Invoke();
            });

            // Dimmer and start open their screens directly from any view. Arrows on those screens
            // then adjust the value, and enter or display goes back to the main view.
            dim = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                ViewNavigationVM.OPEN_DIMMER_ACT?.Invoke();
            });

            start = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                ViewNavigationVM.OPEN_CONTRAST_ACT?.Invoke();
            });

            // A plain click toggles power through ONOFF_ACT. Holding the button is handled
            // separately by the preview commands and the timer below.
            power = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                ViewNavigationVM.ONOFF_ACT?.Invoke();
            });

            // Press-and-hold handling for power starts here. This command is meant for the preview
            // (tunnelling) mouse-down event, so it runs before the ordinary power click command.
            // The countdown restarts from zero on each press, because Start on a DispatcherTimer
            // resets the elapsed interval.
            powerPreviewDown = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                isButtonHeld = true;
                timer.Start();
            });

            // Releasing the button before the interval elapses cancels the shutdown. A short press
            // then acts only through the power command, which toggles on or off through ONOFF_ACT.
            powerPreviewUp = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                isButtonHeld = false;
                timer.Stop();
            });
        }

        /// <summary>
        /// This handler runs on the UI thread because DispatcherTimer raises Tick through the
        /// dispatcher, so it can call Application.Current directly. It only shuts the program down
        /// while the power button is still held.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // This flag is cleared on release as a second guard, because the timer is also stopped
            // then. A tick that is already queued when the button comes up finds the flag false
            // and does nothing.
            if (isButtonHeld)
            {
                // The interval was set to timeShutdown seconds in the constructor, so this check
                // passes on every tick unless Interval is changed elsewhere. One tick therefore
                // means the power button has been held for the full timeShutdown period.
                if (timer.Interval.TotalSeconds >= Config.Config.timeShutdown)
                {
                    timer.Stop();
                    // The program ends only here. The timer must be stopped first so that no
                    // further tick can reach Shutdown again while the application is closing.
                    Application.Current.Shutdown();
                }
            }
        }
    }
}
