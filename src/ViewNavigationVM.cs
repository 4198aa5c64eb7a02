/*
 * Keeps one Visibility flag per screen of a menu-driven display and switches between those screens
 * through public static Action delegates. The constructor assigns every delegate, and each screen
 * delegate follows the same three steps: CollapsedAll hides every screen flag, one flag is set to
 * Visible, and the matching VIEW_NAVIGATE value is written to the shared static
 * Config.Config.CURRENTVIEW, so other code can read which screen is active. ONOFF_ACT works
 * differently: it toggles the separate STATEAPP flag and writes either MAIN_VIEW or OFF. Each flag
 * property's setter hands its backing field to the base class's SetProperty.
 */
using DS_80.Config;
using System;
using System.Windows;
using static DS_80.Config.Config;

namespace DS_80.ViewModel
{
    /// <summary>
    /// Screens are kept mutually exclusive by convention. After any OPEN_* delegate runs, exactly
    /// one screen flag is Visible, because CollapsedAll resets every flag except _STATEAPP before
    /// the chosen flag is raised. A new screen has to follow the same pattern: a field, a property,
    /// a line in CollapsedAll, and a delegate that collapses first.
    /// </summary>
    public class ViewNavigationVM : BaseViewModel
    {
        /// <summary>
        /// The backing fields are public, so code that assigns one directly skips the SetProperty
        /// call in the matching property. WPF's Visibility enum has Visible as its default value.
        /// So each field here without an initializer reads Visible until CollapsedAll or a
        /// navigation delegate sets it.
        /// </summary>
        public Visibility _mainViewVisible;
        public Visibility _dimmerVisible;
        public Visibility _contrastVisible;
        public Visibility _demoDateDisVisible;
        public Visibility _demoDateOnDisVisible;
        public Visibility _demoDate1DisVisible;
        public Visibility _demoDate2DisVisible;
        public Visibility _demoSpeedVisible;
        public Visibility _demoSpeedAdjVisible;

        /// <summary>
        /// These delegates are the program-wide navigation entry points. Each one stays null until
        /// a ViewNavigationVM has been constructed, and invoking a null Action throws
        /// NullReferenceException. Because they are public and static, assigning one anywhere
        /// replaces that navigation step for every caller.
        /// </summary>
        public static Action OPEN_MAIN_VIEW;
        /// <summary>
        /// Toggles the power state instead of opening a screen. Its body is in RegisterAction.
        /// </summary>
        public static Action ONOFF_ACT;
        public static Action OPEN_DIMMER_ACT;
        public static Action OPEN_CONTRAST_ACT;
        /// <summary>
        /// OPEN_MENU_ACT and OPEN_MENU_DISTANCE_ACT both raise menuDistanceRunDisPlayVisible and
        /// record MENU_DISTANCE_RUN. They differ only in whether CURRENTVIEW or the flag is written
        /// first.
        /// </summary>
        public static Action OPEN_MENU_ACT;
        public static Action OPEN_MENU_DISTANCE_ACT;
        public static Action OPEN_MENU_DEMO_ACT;
        public static Action OPEN_MENU_SYSTEM_MENU_ACT;
        public static Action OPEN_MENU_SYSTEM_MENU2_ACT;
        public static Action OPEN_DATE_DISPLAY_ACT;
        public static Action OPEN_DATE_DISPLAY_1_ACT;
        public static Action OPEN_DATE_DISPLAY_2_ACT;
        public static Action OPEN_RESET_DISPLAY_ACT;
        public static Action OPEN_RESET_DISPLAY_1_ACT;
        public static Action OPEN_RESET_DISPLAY_2_ACT;
        public static Action OPEN_SET_DISPLAY_ACT;
        public static Action OPEN_SET_DISPLAY_ADJUST_1_ACT;
        public static Action OPEN_SET_DISPLAY_ADJUST_2_ACT;
        public static Action OPEN_SET_DISPLAY_ADJUST_3_ACT;
        public static Action OPEN_SET_DISPLAY_ADJUST_4_ACT;
        public static Action OPEN_SET_DISPLAY_ADJUST_5_ACT;
        public static Action OPEN_SET_DISPLAY_ADJUST_6_ACT;
        /// <summary>
        /// Demo screens: a speed screen with one adjust step, and a date display with steps 1, 2
        /// and ON. All of them are assigned in DemoViewNavigate.
        /// </summary>
        public static Action OPEN_DEMO_SPEED_ACT;
        public static Action OPEN_DEMO_SPEED_ADJ_ACT;
        public static Action OPEN_DEMO_DATE_DISPLAY_ACT;
        public static Action OPEN_DEMO_DATE_DISPLAY_1_ACT;
        public static Action OPEN_DEMO_DATE_DISPLAY_2_ACT;
        public static Action OPEN_DEMO_DATE_DISPLAY_ON_ACT;
        /// <summary>
        /// First system menu group, assigned in SystemViewNavigate. Ship speed average has steps 1
        /// to 4, speed offset has 1 to 3, and track depth, XDR offset and the speed/date selection
        /// have 1 and 2. The speed/date selection also has a GPS step.
        /// </summary>
        public static Action OPEN_SHIP_SPEED_AVG_ACT;
        public static Action OPEN_SHIP_SPEED_AVG_1_ACT;
        public static Action OPEN_SHIP_SPEED_AVG_2_ACT;
        public static Action OPEN_SHIP_SPEED_AVG_3_ACT;
        public static Action OPEN_SHIP_SPEED_AVG_4_ACT;
        public static Action OPEN_SPEED_OFFSET_ACT;
        public static Action OPEN_SPEED_OFFSET_1_ACT;
        public static Action OPEN_SPEED_OFFSET_2_ACT;
        public static Action OPEN_SPEED_OFFSET_3_ACT;
        public static Action OPEN_TRACK_DEPTH_ACT;
        public static Action OPEN_TRACK_DEPTH_1_ACT;
        public static Action OPEN_TRACK_DEPTH_2_ACT;
        public static Action OPEN_XDR_OFFSET_ACT;
        public static Action OPEN_XDR_OFFSET_1_ACT;
        public static Action OPEN_XDR_OFFSET_2_ACT;
        public static Action OPEN_SPD_DATE_ACT;
        public static Action OPEN_SPD_DATE_1_ACT;
        public static Action OPEN_SPD_DATE_2_ACT;
        public static Action OPEN_SPD_DATE_GPS_ACT;

        /// <summary>
        /// Second system menu group, assigned in SystemView2Navigate. Test is a single screen,
        /// while dimmer and language each have a base screen plus steps 1 and 2.
        /// </summary>
        public static Action OPEN_SYS2_TEST_ACT;
        public static Action OPEN_SYS2_DIMMER_ACT;
        public static Action OPEN_SYS2_DIMMER_1_ACT;
        public static Action OPEN_SYS2_DIMMER_2_ACT;
        public static Action OPEN_SYS2_LANGUAGE_ACT;
        public static Action OPEN_SYS2_LANGUAGE_1_ACT;
        public static Action OPEN_SYS2_LANGUAGE_2_ACT;

        /// <summary>
        /// Flags for the four menu pages, switched by the delegates in MenuViewNavigate.
        /// </summary>
        public Visibility _menuDistanceRunDisPlayVisible;
        public Visibility _menuDemoVisible;
        public Visibility _menuSystemMenuVisible;
        public Visibility _menuSystemMenu2Visible;

        public Visibility _sysShipSpeedAVGVisible;
        public Visibility _sysShipSpeedAVG1Visible;
        public Visibility _sysShipSpeedAVG2Visible;
        public Visibility _sysShipSpeedAVG3Visible;
        public Visibility _sysShipSpeedAVG4Visible;

        public Visibility _sysSpdDateSelectVisible;
        public Visibility _sysSpdDateSelect1Visible;
        public Visibility _sysSpeedOffsetVisible;
        public Visibility _sysSpeedOffset1Visible;
        public Visibility _sysSpeedOffset2Visible;
        public Visibility _sysSpeedOffset3Visible;
        public Visibility _sysTrackDepthVisible;
        public Visibility _sysTrackDepth1Visible;
        public Visibility _sysTrackDepth2Visible;

        /// <summary>
        /// Declared apart from its siblings but part of the same group: OPEN_SPD_DATE_2_ACT raises
        /// it, and CollapsedAll clears it together with sysSpdDateSelectVisible and
        /// sysSpdDateSelect1Visible.
        /// </summary>
        public Visibility _sysSpdDateSelect2Visible;

        /// <summary>
        /// Paired with VIEW_NAVIGATE.SPD_DATE_SELECT_GPS when raised, so CURRENTVIEW names the
        /// speed/date selection even though the flag name does not.
        /// </summary>
        public Visibility _sysGPSVisible;

        public Visibility _sysXDROffsetVisible;
        public Visibility _sysXDROffset1Visible;
        public Visibility _sysXDROffset2Visible;

        public Visibility _sys2TestVisible;
        public Visibility _sys2DimmerVisible;
        public Visibility _sys2Dimmer1Visible;
        public Visibility _sys2Dimmer2Visible;
        public Visibility _sys2LanguageVisible;
        public Visibility _sys2Language1Visible;
        public Visibility _sys2Language2Visible;

        /// <summary>
        /// Flags for the three sequences assigned in DistanceRunDisplayNavigate. These are date
        /// (base, 1, 2), reset (base, 1, 2) and set (base, then adjust 1 to 6).
        /// </summary>
        public Visibility _distanceRDDateVisible;
        public Visibility _distanceRDDate1Visible;
        public Visibility _distanceRDDate2Visible;

        public Visibility _distanceRDResetVisible;
        public Visibility _distanceRDReset1Visible;
        public Visibility _distanceRDReset2Visible;

        public Visibility _distanceRDSetVisible;
        public Visibility _distanceRDSetAdjust1Visible;
        public Visibility _distanceRDSetAdjust2Visible;
        public Visibility _distanceRDSetAdjust3Visible;
        public Visibility _distanceRDSetAdjust4Visible;
        public Visibility _distanceRDSetAdjust5Visible;
        public Visibility _distanceRDSetAdjust6Visible;

        /// <summary>
        /// This flag has two ways to become Visible. OPEN_MAIN_VIEW raises it after collapsing, and
        /// the STATEAPP setter raises it whenever Visible is assigned to STATEAPP.
        /// </summary>
        public Visibility mainViewVisible
        {
            get => _mainViewVisible;
            set
            {
                // Every flag property in this class has this shape. The getter returns the public
                // backing field, and the setter only passes that field by ref to SetProperty from
                // BaseViewModel. Whatever SetProperty does on a change is therefore skipped when
                // the field is written directly.
                SetProperty(ref _mainViewVisible, value);
            }
        }

        public Visibility dimmerVisible
        {
            get => _dimmerVisible;
            set
            {
                SetProperty(ref _dimmerVisible, value);
            }
        }

        public Visibility contrastVisible
        {
            get => _contrastVisible;
            set
            {
                SetProperty(ref _contrastVisible, value);
            }
        }

        /// <summary>
        /// This is the only flag with an initializer, so the power state starts Collapsed and the
        /// first ONOFF_ACT call takes the power-on branch. CollapsedAll never touches this field,
        /// so moving between screens leaves the power state as it is.
        /// </summary>
        public Visibility _STATEAPP = Visibility.Collapsed;
        /// <summary>
        /// Holds the power state. Any value other than Collapsed, including Hidden, is treated as
        /// on by ONOFF_ACT.
        /// </summary>
        public Visibility STATEAPP
        {
            get => _STATEAPP;
            set
            {
                // Assigning Visible also raises the main view, and this happens before STATEAPP
                // itself is stored. Other screens are not collapsed here, which is why ONOFF_ACT
                // calls CollapsedAll first. Assigning Collapsed has no side effect, so the screen
                // flags keep their values.
                if (value == Visibility.Visible)
                {
                    mainViewVisible = Visibility.Visible;
                }
                SetProperty(ref _STATEAPP, value);
            }
        }

        /// <summary>
        /// Raised by OPEN_DEMO_DATE_DISPLAY_ACT together with DEMO_DATE_DISPLAY. The On, 1 and 2
        /// flags below are raised by their own OPEN_DEMO_DATE_DISPLAY_* delegates, and each pairs
        /// with the VIEW_NAVIGATE value of the same suffix.
        /// </summary>
        public Visibility demoDateDisVisible
        {
            get => _demoDateDisVisible;
            set
            {
                SetProperty(ref _demoDateDisVisible, value);
            }
        }

        public Visibility demoDateOnDisVisible
        {
            get => _demoDateOnDisVisible;
            set
            {
                SetProperty(ref _demoDateOnDisVisible, value);
            }
        }
        public Visibility demoDate1DisVisible
        {
            get => _demoDate1DisVisible;
            set
            {
                SetProperty(ref _demoDate1DisVisible, value);
            }
        }
        public Visibility demoDate2DisVisible
        {
            get => _demoDate2DisVisible;
            set
            {
                SetProperty(ref _demoDate2DisVisible, value);
            }
        }

        /// <summary>
        /// Raised by OPEN_DEMO_SPEED_ACT with DEMO_SPEED. The adjust flag below pairs with
        /// DEMO_SPEED_ADJUST, whose name is longer than the ADJ in its delegate's name.
        /// </summary>
        public Visibility demoSpeedVisible
        {
            get => _demoSpeedVisible;
            set
            {
                SetProperty(ref _demoSpeedVisible, value);
            }
        }

        public Visibility demoSpeedAdjVisible
        {
            get => _demoSpeedAdjVisible;
            set
            {
                SetProperty(ref _demoSpeedAdjVisible, value);
            }
        }

        /// <summary>
        /// Two delegates raise this flag, OPEN_MENU_ACT and OPEN_MENU_DISTANCE_ACT, and both record
        /// MENU_DISTANCE_RUN. Either one can return to this menu page.
        /// </summary>
        public Visibility menuDistanceRunDisPlayVisible
        {
            get => _menuDistanceRunDisPlayVisible;
            set
            {
                SetProperty(ref _menuDistanceRunDisPlayVisible, value);
            }
        }

        public Visibility menuDemoVisible
        {
            get => _menuDemoVisible;
            set
            {
                SetProperty(ref _menuDemoVisible, value);
            }
        }

        /// <summary>
        /// The system menu has two pages, and each has its own flag and VIEW_NAVIGATE value
        /// (MENU_SYSTEM_MENU and MENU_SYSTEM_MENU2). So CURRENTVIEW tells the pages apart.
        /// </summary>
        public Visibility menuSystemMenuVisible
        {
            get => _menuSystemMenuVisible;
            set
            {
                SetProperty(ref _menuSystemMenuVisible, value);
            }
        }

        public Visibility menuSystemMenu2Visible
        {
            get => _menuSystemMenu2Visible;
            set
            {
                SetProperty(ref _menuSystemMenu2Visible, value);
            }
        }

        /// <summary>
        /// Base screen of the ship speed average sequence. The four numbered flags below are its
        /// steps, and each one pairs with SHIP_SPEED_AVG_n of the same number.
        /// </summary>
        public Visibility sysShipSpeedAVGVisible
        {
            get => _sysShipSpeedAVGVisible;
            set
            {
                SetProperty(ref _sysShipSpeedAVGVisible, value);
            }
        }
        public Visibility sysShipSpeedAVG1Visible
        {
            get => _sysShipSpeedAVG1Visible;
            set
            {
                SetProperty(ref _sysShipSpeedAVG1Visible, value);
            }
        }
        public Visibility sysShipSpeedAVG2Visible
        {
            get => _sysShipSpeedAVG2Visible;
            set
            {
                SetProperty(ref _sysShipSpeedAVG2Visible, value);
            }
        }
        public Visibility sysShipSpeedAVG3Visible
        {
            get => _sysShipSpeedAVG3Visible;
            set
            {
                SetProperty(ref _sysShipSpeedAVG3Visible, value);
            }
        }
        public Visibility sysShipSpeedAVG4Visible
        {
            get => _sysShipSpeedAVG4Visible;
            set
            {
                SetProperty(ref _sysShipSpeedAVG4Visible, value);
            }
        }

        /// <summary>
        /// Raised by OPEN_SPD_DATE_ACT. Together with the 1, 2 and GPS flags it forms the
        /// speed/date selection group.
        /// </summary>
        public Visibility sysSpdDateSelectVisible
        {
            get => _sysSpdDateSelectVisible;
            set
            {
                SetProperty(ref _sysSpdDateSelectVisible, value);
            }
        }

        public Visibility sysSpdDateSelect1Visible
        {
            get => _sysSpdDateSelect1Visible;
            set
            {
                SetProperty(ref _sysSpdDateSelect1Visible, value);
            }
        }

        /// <summary>
        /// Base screen of the speed offset sequence. Steps 1 to 3 follow, and each pairs with
        /// SPEED_OFFSET_n.
        /// </summary>
        public Visibility sysSpeedOffsetVisible
        {
            get => _sysSpeedOffsetVisible;
            set
            {
                SetProperty(ref _sysSpeedOffsetVisible, value);
            }
        }
        public Visibility sysSpeedOffset1Visible
        {
            get => _sysSpeedOffset1Visible;
            set
            {
                SetProperty(ref _sysSpeedOffset1Visible, value);
            }
        }

        public Visibility sysSpeedOffset2Visible
        {
            get => _sysSpeedOffset2Visible;
            set
            {
                SetProperty(ref _sysSpeedOffset2Visible, value);
            }
        }

        public Visibility sysSpeedOffset3Visible
        {
            get => _sysSpeedOffset3Visible;
            set
            {
                SetProperty(ref _sysSpeedOffset3Visible, value);
            }
        }

        /// <summary>
        /// Base screen of the track depth sequence, with steps 1 and 2 below. Each pairs with
        /// TRACK_DEPTH or TRACK_DEPTH_n.
        /// </summary>
        public Visibility sysTrackDepthVisible
        {
            get => _sysTrackDepthVisible;
            set
            {
                SetProperty(ref _sysTrackDepthVisible, value);
            }
        }

        public Visibility sysTrackDepth1Visible
        {
            get => _sysTrackDepth1Visible;
            set
            {
                SetProperty(ref _sysTrackDepth1Visible, value);
            }
        }
        public Visibility sysTrackDepth2Visible
        {
            get => _sysTrackDepth2Visible;
            set
            {
                SetProperty(ref _sysTrackDepth2Visible, value);
            }
        }

        public Visibility sysSpdDateSelect2Visible
        {
            get => _sysSpdDateSelect2Visible;
            set
            {
                SetProperty(ref _sysSpdDateSelect2Visible, value);
            }
        }

        public Visibility sysGPSVisible
        {
            get => _sysGPSVisible;
            set
            {
                SetProperty(ref _sysGPSVisible, value);
            }
        }

        /// <summary>
        /// Base screen of the XDR offset sequence, with steps 1 and 2. Each pairs with XDR_OFFSET
        /// or XDR_OFFSET_n.
        /// </summary>
        public Visibility sysXDROffsetVisible
        {
            get => _sysXDROffsetVisible;
            set
            {
                SetProperty(ref _sysXDROffsetVisible, value);
            }
        }
        public Visibility sysXDROffset1Visible
        {
            get => _sysXDROffset1Visible;
            set
            {
                SetProperty(ref _sysXDROffset1Visible, value);
            }
        }
        public Visibility sysXDROffset2Visible
        {
            get => _sysXDROffset2Visible;
            set
            {
                SetProperty(ref _sysXDROffset2Visible, value);
            }
        }

        /// <summary>
        /// Flags of the second system menu group. Each one is raised by the OPEN_SYS2_* delegate
        /// with the matching suffix and pairs with a SYS2_* value.
        /// </summary>
        public Visibility sys2TestVisible
        {
            get => _sys2TestVisible;
            set
            {
                SetProperty(ref _sys2TestVisible, value);
            }
        }
        public Visibility sys2DimmerVisible
        {
            get => _sys2DimmerVisible;
            set
            {
                SetProperty(ref _sys2DimmerVisible, value);
            }
        }
        public Visibility sys2Dimmer1Visible
        {
            get => _sys2Dimmer1Visible;
            set
            {
                SetProperty(ref _sys2Dimmer1Visible, value);
            }
        }
        public Visibility sys2Dimmer2Visible
        {
            get => _sys2Dimmer2Visible;
            set
            {
                SetProperty(ref _sys2Dimmer2Visible, value);
            }
        }

        public Visibility sys2LanguageVisible
        {
            get => _sys2LanguageVisible;
            set
            {
                SetProperty(ref _sys2LanguageVisible, value);
            }
        }
        public Visibility sys2Language1Visible
        {
            get => _sys2Language1Visible;
            set
            {
                SetProperty(ref _sys2Language1Visible, value);
            }
        }
        public Visibility sys2Language2Visible
        {
            get => _sys2Language2Visible;
            set
            {
                SetProperty(ref _sys2Language2Visible, value);
            }
        }
        /// <summary>
        /// Date sequence of the distance screens. The base screen pairs with DRD_DATE_DISPLAY, and
        /// steps 1 and 2 pair with DRD_DATE_DISPLAY_1 and _2.
        /// </summary>
        public Visibility distanceRDDateVisible
        {
            get => _distanceRDDateVisible;
            set
            {
                SetProperty(ref _distanceRDDateVisible, value);
            }
        }

        public Visibility distanceRDDate1Visible
        {
            get => _distanceRDDate1Visible;
            set
            {
                SetProperty(ref _distanceRDDate1Visible, value);
            }
        }

        public Visibility distanceRDDate2Visible
        {
            get => _distanceRDDate2Visible;
            set
            {
                SetProperty(ref _distanceRDDate2Visible, value);
            }
        }

        /// <summary>
        /// Reset sequence of the distance screens. These pair with DRD_RESET, DRD_RESET_1 and
        /// DRD_RESET_2.
        /// </summary>
        public Visibility distanceRDResetVisible
        {
            get => _distanceRDResetVisible;
            set
            {
                SetProperty(ref _distanceRDResetVisible, value);
            }
        }
        public Visibility distanceRDReset1Visible
        {
            get => _distanceRDReset1Visible;
            set
            {
                SetProperty(ref _distanceRDReset1Visible, value);
            }
        }
        public Visibility distanceRDReset2Visible
        {
            get => _distanceRDReset2Visible;
            set
            {
                SetProperty(ref _distanceRDReset2Visible, value);
            }
        }

        /// <summary>
        /// Set sequence of the distance screens. The base screen pairs with DRD_SET, and adjust
        /// steps 1 to 6 pair with DRD_SET_ADJUST_n of the same number.
        /// </summary>
        public Visibility distanceRDSetVisible
        {
            get => _distanceRDSetVisible;
            set
            {
                SetProperty(ref _distanceRDSetVisible, value);
            }
        }
        public Visibility distanceRDSetAdjust1Visible
        {
            get => _distanceRDSetAdjust1Visible;
            set
            {
                SetProperty(ref _distanceRDSetAdjust1Visible, value);
            }
        }
        public Visibility distanceRDSetAdjust2Visible
        {
            get => _distanceRDSetAdjust2Visible;
            set
            {
                SetProperty(ref _distanceRDSetAdjust2Visible, value);
            }
        }
        public Visibility distanceRDSetAdjust3Visible
        {
            get => _distanceRDSetAdjust3Visible;
            set
            {
                SetProperty(ref _distanceRDSetAdjust3Visible, value);
            }
        }
        public Visibility distanceRDSetAdjust4Visible
        {
            get => _distanceRDSetAdjust4Visible;
            set
            {
                SetProperty(ref _distanceRDSetAdjust4Visible, value);
            }
        }
        public Visibility distanceRDSetAdjust5Visible
        {
            get => _distanceRDSetAdjust5Visible;
            set
            {
                SetProperty(ref _distanceRDSetAdjust5Visible, value);
            }
        }
        public Visibility distanceRDSetAdjust6Visible
        {
            get => _distanceRDSetAdjust6Visible;
            set
            {
                SetProperty(ref _distanceRDSetAdjust6Visible, value);
            }
        }

        /// <summary>
        /// All delegates are assigned here, so constructing a second instance reassigns every
        /// static delegate to the new one. After that, navigation changes only the newest
        /// instance's flags.
        /// </summary>
        public ViewNavigationVM()
        {
            RegisterAction();
        }
        
        /// <summary>
        /// Assigns four top-level delegates directly and the rest through six helper methods. Every
        /// delegate declared above ends up assigned. The helpers assign disjoint sets of delegates,
        /// so their call order does not affect the result. The lambdas capture this instance and
        /// run only when invoked, not during registration.
        /// </summary>
        private void RegisterAction()
        {
            OPEN_DIMMER_ACT = () =>
            {
                // Collapsing first keeps screens exclusive. For example, from the contrast screen
                // this call turns contrastVisible Collapsed, then dimmerVisible becomes Visible
                // and CURRENTVIEW becomes DIMMER_VIEW.
                CollapsedAll();
                // In these three delegates CURRENTVIEW is written before the flag is raised, while
                // the helper methods write it afterwards. This only matters to code that reacts
                // synchronously to a flag change and reads CURRENTVIEW.
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DIMMER_VIEW;
                dimmerVisible = Visibility.Visible;
            };

            OPEN_CONTRAST_ACT = () =>
            {
                CollapsedAll();
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.CONTRAST_VIEW;
                contrastVisible = Visibility.Visible;
            };

            OPEN_MENU_ACT = () =>
            {
                CollapsedAll();
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.MENU_DISTANCE_RUN;
                menuDistanceRunDisPlayVisible = Visibility.Visible;
            };

            // Example from power-off: CollapsedAll hides everything, assigning Visible to STATEAPP
            // raises mainViewVisible through its setter, and CURRENTVIEW becomes MAIN_VIEW. From
            // any non-Collapsed state, only STATEAPP and CURRENTVIEW change.
            ONOFF_ACT = () =>
            {
                if (STATEAPP == Visibility.Collapsed)
                {
                    // This call must come before STATEAPP is set. Run afterwards, it would
                    // collapse the main view that the STATEAPP setter has just raised.
                    CollapsedAll();
                    STATEAPP = Visibility.Visible;
                    Config.Config.CURRENTVIEW = VIEW_NAVIGATE.MAIN_VIEW;
                }
                else
                {
                    // Screen flags are left untouched when switching off, so whatever screen was
                    // Visible keeps that value. The CollapsedAll in the next power-on clears them.
                    // CURRENTVIEW is set to OFF.
                    STATEAPP = Visibility.Collapsed;
                    Config.Config.CURRENTVIEW = VIEW_NAVIGATE.OFF;
                }
            };

            // Helpers that assign the remaining delegates, grouped by menu area.
            MenuViewNavigate();
            DistanceRunDisplayNavigate();
            MainViewNavigate();
            DemoViewNavigate();
            SystemViewNavigate();
            SystemView2Navigate();
        }

        /// <summary>
        /// Writes Collapsed to every screen flag through its property, about fifty setter calls,
        /// and leaves STATEAPP alone. Each OPEN_* delegate relies on this full reset. A flag
        /// missing from this list would stay Visible across navigation and appear together with the
        /// newly opened screen.
        /// </summary>
        void CollapsedAll()
        {
            // Top-level screens: the main view plus the contrast and dimmer screens opened from
            // RegisterAction.
            mainViewVisible = Visibility.Collapsed;
            contrastVisible = Visibility.Collapsed;
            dimmerVisible = Visibility.Collapsed;

            menuDistanceRunDisPlayVisible = Visibility.Collapsed;
            menuDemoVisible = Visibility.Collapsed;
            menuSystemMenuVisible = Visibility.Collapsed;
            menuSystemMenu2Visible = Visibility.Collapsed;

            // Demo screens, including the date display's On step.
            demoSpeedVisible = Visibility.Collapsed;
            demoSpeedAdjVisible = Visibility.Collapsed;
            demoDateDisVisible = Visibility.Collapsed;
            demoDate1DisVisible = Visibility.Collapsed;
            demoDate2DisVisible = Visibility.Collapsed;
            demoDateOnDisVisible = Visibility.Collapsed;

            // First system menu group. The GPS step of the speed/date selection is cleared first
            // here, and its siblings follow further down.
            sysGPSVisible = Visibility.Collapsed;
            sysShipSpeedAVGVisible = Visibility.Collapsed;
            sysShipSpeedAVG1Visible = Visibility.Collapsed;
            sysShipSpeedAVG2Visible = Visibility.Collapsed;
            sysShipSpeedAVG3Visible = Visibility.Collapsed;
            sysShipSpeedAVG4Visible = Visibility.Collapsed;

            sysSpdDateSelectVisible = Visibility.Collapsed;
            sysSpdDateSelect1Visible = Visibility.Collapsed;
            sysSpdDateSelect2Visible = Visibility.Collapsed;

            sysSpeedOffsetVisible = Visibility.Collapsed;
            sysSpeedOffset1Visible = Visibility.Collapsed;
            sysSpeedOffset2Visible = Visibility.Collapsed;
            sysSpeedOffset3Visible = Visibility.Collapsed;
            
            sysTrackDepthVisible = Visibility.Collapsed;
            sysTrackDepth1Visible = Visibility.Collapsed;
            sysTrackDepth2Visible = Visibility.Collapsed;

            sysXDROffsetVisible = Visibility.Collapsed;
            sysXDROffset1Visible = Visibility.Collapsed;
            sysXDROffset2Visible = Visibility.Collapsed;

            // Second system menu group: test, dimmer with two steps, and language with two steps.
            sys2TestVisible = Visibility.Collapsed;
            sys2DimmerVisible = Visibility.Collapsed;
            sys2Dimmer1Visible = Visibility.Collapsed;
            sys2Dimmer2Visible = Visibility.Collapsed;
            sys2LanguageVisible = Visibility.Collapsed;
            sys2Language1Visible = Visibility.Collapsed;
            sys2Language2Visible = Visibility.Collapsed;

            // Distance screens: date, reset, and set with its six adjust steps.
            distanceRDDateVisible = Visibility.Collapsed;
            distanceRDDate1Visible = Visibility.Collapsed;
            distanceRDDate2Visible = Visibility.Collapsed;

            distanceRDResetVisible = Visibility.Collapsed;
            distanceRDReset1Visible = Visibility.Collapsed;
            distanceRDReset2Visible = Visibility.Collapsed;

            distanceRDSetVisible = Visibility.Collapsed;
            distanceRDSetAdjust1Visible = Visibility.Collapsed;
            distanceRDSetAdjust2Visible = Visibility.Collapsed;
            distanceRDSetAdjust3Visible = Visibility.Collapsed;
            distanceRDSetAdjust4Visible = Visibility.Collapsed;
            distanceRDSetAdjust5Visible = Visibility.Collapsed;
            distanceRDSetAdjust6Visible = Visibility.Collapsed;
        }

        /// <summary>
        /// Switches among the four menu pages. Each delegate raises its page and records
        /// MENU_DISTANCE_RUN, MENU_DEMO, MENU_SYSTEM_MENU or MENU_SYSTEM_MENU2.
        /// </summary>
        void MenuViewNavigate()
        {
            OPEN_MENU_DISTANCE_ACT = () =>
            {
                CollapsedAll();
                menuDistanceRunDisPlayVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.MENU_DISTANCE_RUN;
            };

            OPEN_MENU_DEMO_ACT = () =>
            {
                CollapsedAll();
                menuDemoVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.MENU_DEMO;
            };

            OPEN_MENU_SYSTEM_MENU_ACT = () =>
            {
                CollapsedAll();
                menuSystemMenuVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.MENU_SYSTEM_MENU;
            };

            OPEN_MENU_SYSTEM_MENU2_ACT = () =>
            {
                CollapsedAll();
                menuSystemMenu2Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.MENU_SYSTEM_MENU2;
            };
        }

        /// <summary>
        /// Assigns twelve delegates for the date, reset and set sequences of the distance screens.
        /// Each VIEW_NAVIGATE value starts with DRD_ and keeps the step number of its delegate.
        /// </summary>
        void DistanceRunDisplayNavigate()
        {
            OPEN_DATE_DISPLAY_ACT = () =>
            {
                CollapsedAll();
                distanceRDDateVisible = Visibility.Visible;
                // Example: invoked while DRD_DATE_DISPLAY_2 is showing, this hides
                // distanceRDDate2Visible with the rest, raises distanceRDDateVisible, and records
                // DRD_DATE_DISPLAY. The sequence can therefore step back to its base screen as
                // well as forward.
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_DATE_DISPLAY;
            };
            OPEN_DATE_DISPLAY_1_ACT = () =>
            {
                CollapsedAll();
                distanceRDDate1Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_DATE_DISPLAY_1;
            };
            OPEN_DATE_DISPLAY_2_ACT = () =>
            {
                CollapsedAll();
                distanceRDDate2Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_DATE_DISPLAY_2;
            };

            OPEN_RESET_DISPLAY_ACT = () =>
            {
                CollapsedAll();
                distanceRDResetVisible = Visibility.Visible;
                // The reset delegates record DRD_RESET, DRD_RESET_1 and DRD_RESET_2, although
                // their delegate names say RESET_DISPLAY.
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_RESET;
            };
            OPEN_RESET_DISPLAY_1_ACT = () =>
            {
                CollapsedAll();
                distanceRDReset1Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_RESET_1;
            };
            OPEN_RESET_DISPLAY_2_ACT = () =>
            {
                CollapsedAll();
                distanceRDReset2Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_RESET_2;
            };


            // The set sequence has a base screen and six adjust steps. The step number matches
            // across the delegate, the flag and DRD_SET_ADJUST_n, for example 4 gives
            // distanceRDSetAdjust4Visible and DRD_SET_ADJUST_4.
            OPEN_SET_DISPLAY_ACT = () =>
            {
                CollapsedAll();
                distanceRDSetVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_SET;
            };
            OPEN_SET_DISPLAY_ADJUST_1_ACT = () =>
            {
                CollapsedAll();
                distanceRDSetAdjust1Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_SET_ADJUST_1;
            };
            OPEN_SET_DISPLAY_ADJUST_2_ACT = () =>
            {
                CollapsedAll();
                distanceRDSetAdjust2Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_SET_ADJUST_2;
            };
            OPEN_SET_DISPLAY_ADJUST_3_ACT = () =>
            {
                CollapsedAll();
                distanceRDSetAdjust3Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_SET_ADJUST_3;
            };
            OPEN_SET_DISPLAY_ADJUST_4_ACT = () =>
            {
                CollapsedAll();
                distanceRDSetAdjust4Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_SET_ADJUST_4;
            };
            OPEN_SET_DISPLAY_ADJUST_5_ACT = () =>
            {
                CollapsedAll();
                distanceRDSetAdjust5Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_SET_ADJUST_5;
            };
            OPEN_SET_DISPLAY_ADJUST_6_ACT = () =>
            {
                CollapsedAll();
                distanceRDSetAdjust6Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DRD_SET_ADJUST_6;
            };
        }

        /// <summary>
        /// OPEN_MAIN_VIEW collapses everything and raises the main view without touching STATEAPP,
        /// so the power state is left as it was.
        /// </summary>
        void MainViewNavigate()
        {
            OPEN_MAIN_VIEW = () =>
            {
                CollapsedAll();
                mainViewVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.MAIN_VIEW;
            };
        }

        /// <summary>
        /// Assigns the six demo delegates. The speed adjust delegate records DEMO_SPEED_ADJUST, and
        /// the date On step records DEMO_DATE_DISPLAY_ON.
        /// </summary>
        void DemoViewNavigate()
        {
            OPEN_DEMO_SPEED_ACT = () =>
            {
                CollapsedAll();
                demoSpeedVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DEMO_SPEED;
            };

            OPEN_DEMO_SPEED_ADJ_ACT = () =>
            {
                CollapsedAll();
                demoSpeedAdjVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DEMO_SPEED_ADJUST;
            };

            OPEN_DEMO_DATE_DISPLAY_ACT = () =>
            {
                CollapsedAll();
                demoDateDisVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DEMO_DATE_DISPLAY;
            };

            OPEN_DEMO_DATE_DISPLAY_1_ACT = () =>
            {
                CollapsedAll();
                demoDate1DisVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DEMO_DATE_DISPLAY_1;
            };

            OPEN_DEMO_DATE_DISPLAY_2_ACT = () =>
            {
                CollapsedAll();
                demoDate2DisVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DEMO_DATE_DISPLAY_2;
            };

            OPEN_DEMO_DATE_DISPLAY_ON_ACT = () =>
            {
                CollapsedAll();
                demoDateOnDisVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.DEMO_DATE_DISPLAY_ON;
            };
        }

        /// <summary>
        /// System menu screens. Each group has a base screen and numbered steps, and the stored
        /// VIEW_NAVIGATE value follows the flag shown. The action names do not always match the
        /// flag names: OPEN_SPD_DATE_* shows sysSpdDateSelect*, and OPEN_SPD_DATE_GPS_ACT shows
        /// sysGPSVisible.
        /// </summary>
        void SystemViewNavigate()
        {
            // Ship speed average: the base delegate records SHIP_SPEED_AVG and steps 1 to 4 record
            // SHIP_SPEED_AVG_1 to _4. Going from step 3 to step 4 collapses
            // sysShipSpeedAVG3Visible before raising sysShipSpeedAVG4Visible.
            OPEN_SHIP_SPEED_AVG_ACT = () =>
            {
                CollapsedAll();
                sysShipSpeedAVGVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SHIP_SPEED_AVG;
            };

            OPEN_SHIP_SPEED_AVG_1_ACT = () =>
            {
                CollapsedAll();
                sysShipSpeedAVG1Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SHIP_SPEED_AVG_1;
            };

            OPEN_SHIP_SPEED_AVG_2_ACT = () =>
            {
                CollapsedAll();
                sysShipSpeedAVG2Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SHIP_SPEED_AVG_2;
            };

            OPEN_SHIP_SPEED_AVG_3_ACT = () =>
            {
                CollapsedAll();
                sysShipSpeedAVG3Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SHIP_SPEED_AVG_3;
            };

            OPEN_SHIP_SPEED_AVG_4_ACT = () =>
            {
                CollapsedAll();
                sysShipSpeedAVG4Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SHIP_SPEED_AVG_4;
            };

            // Speed offset runs from the base screen through steps 1 to 3, each recording
            // SPEED_OFFSET or SPEED_OFFSET_n.
            OPEN_SPEED_OFFSET_ACT = () =>
            {
                CollapsedAll();
                sysSpeedOffsetVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SPEED_OFFSET;
            };
            OPEN_SPEED_OFFSET_1_ACT = () =>
            {
                CollapsedAll();
                sysSpeedOffset1Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SPEED_OFFSET_1;
            };
            OPEN_SPEED_OFFSET_2_ACT = () =>
            {
                CollapsedAll();
                sysSpeedOffset2Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SPEED_OFFSET_2;
            };
            OPEN_SPEED_OFFSET_3_ACT = () =>
            {
                CollapsedAll();
                sysSpeedOffset3Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SPEED_OFFSET_3;
            };

            // Track depth has a base screen and two steps, recording TRACK_DEPTH, TRACK_DEPTH_1
            // and TRACK_DEPTH_2.
            OPEN_TRACK_DEPTH_ACT = () =>
            {
                CollapsedAll();
                sysTrackDepthVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.TRACK_DEPTH;
            };
            OPEN_TRACK_DEPTH_1_ACT = () =>
            {
                CollapsedAll();
                sysTrackDepth1Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.TRACK_DEPTH_1;
            };
            OPEN_TRACK_DEPTH_2_ACT = () =>
            {
                CollapsedAll();
                sysTrackDepth2Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.TRACK_DEPTH_2;
            };
            // XDR offset has a base screen and two steps, recording XDR_OFFSET, XDR_OFFSET_1 and
            // XDR_OFFSET_2.
            OPEN_XDR_OFFSET_ACT = () =>
            {
                CollapsedAll();
                sysXDROffsetVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.XDR_OFFSET;
            };
            OPEN_XDR_OFFSET_1_ACT = () =>
            {
                CollapsedAll();
                sysXDROffset1Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.XDR_OFFSET_1;
            };
            OPEN_XDR_OFFSET_2_ACT = () =>
            {
                CollapsedAll();
                sysXDROffset2Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.XDR_OFFSET_2;
            };
            // Example: invoking OPEN_SPD_DATE_GPS_ACT from step 1 collapses
            // sysSpdDateSelect1Visible along with everything else, raises sysGPSVisible, and
            // records SPD_DATE_SELECT_GPS.
            OPEN_SPD_DATE_ACT = () =>
            {
                CollapsedAll();
                sysSpdDateSelectVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SPD_DATE_SELECT;
            };
            OPEN_SPD_DATE_1_ACT = () =>
            {
                CollapsedAll();
                sysSpdDateSelect1Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SPD_DATE_SELECT_1;
            };
            OPEN_SPD_DATE_2_ACT = () =>
            {
                CollapsedAll();
                sysSpdDateSelect2Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SPD_DATE_SELECT_2;
            };
            OPEN_SPD_DATE_GPS_ACT = () =>
            {
                CollapsedAll();
                sysGPSVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SPD_DATE_SELECT_GPS;
            };
        }

        /// <summary>
        /// Assigns the seven delegates of the second system menu group. Each records the SYS2_*
        /// value whose suffix matches its own name, for example OPEN_SYS2_DIMMER_1_ACT records
        /// SYS2_DIMMER_1.
        /// </summary>
        void SystemView2Navigate()
        {
            // The test screen is a single step with no numbered follow-ups. It records SYS2_TEST.
            OPEN_SYS2_TEST_ACT=()=>
            {
                CollapsedAll();
                sys2TestVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SYS2_TEST;
            };
            // The dimmer screen in this group is separate from the top-level dimmer screen. It
            // uses sys2DimmerVisible and SYS2_DIMMER rather than dimmerVisible and DIMMER_VIEW.
            OPEN_SYS2_DIMMER_ACT =() =>
            {
                CollapsedAll();
                sys2DimmerVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SYS2_DIMMER;
            };
            OPEN_SYS2_DIMMER_1_ACT =() =>
            {
                CollapsedAll();
                sys2Dimmer1Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SYS2_DIMMER_1;
            };
            OPEN_SYS2_DIMMER_2_ACT =() =>
            {
                CollapsedAll();
                sys2Dimmer2Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SYS2_DIMMER_2;
            };
            // Language has a base screen and steps 1 and 2, recording SYS2_LANGUAGE,
            // SYS2_LANGUAGE_1 and SYS2_LANGUAGE_2.
            OPEN_SYS2_LANGUAGE_ACT =() =>
            {
                CollapsedAll();
                sys2LanguageVisible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SYS2_LANGUAGE;
            };
            OPEN_SYS2_LANGUAGE_1_ACT =() =>
            {
                CollapsedAll();
                sys2Language1Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SYS2_LANGUAGE_1;
            };
            OPEN_SYS2_LANGUAGE_2_ACT =() =>
            {
                CollapsedAll();
                sys2Language2Visible = Visibility.Visible;
                Config.Config.CURRENTVIEW = VIEW_NAVIGATE.SYS2_LANGUAGE_2;
            };
        }
    }
}
