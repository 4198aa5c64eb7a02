/*
 * Holds the state behind a settings screen and the commands and actions that edit it. Screen
 * dimmer and contrast together set the background brush. Text choices pick one of two or four
 * Config constants, numeric entries are edited one digit at a time, and the demo speed steps
 * through a list. Each digit is clamped to 0 to 9 by its plus and minus actions, and a separate
 * set action then folds the digits into one display string, so edits show in that string only
 * after the set action runs. The constructor builds the four RelayCommands and publishes them
 * through static Funcs, then the four ...ACT methods bind every static Action to lambdas that
 * capture this instance.
 */
using DS_80.Config;
using System;
using System.Linq;
using System.Windows.Media;

namespace DS_80.ViewModel
{
    /// <summary>
    /// Per-instance properties hold the values, while the static delegates at the end are shared,
    /// so whichever instance was constructed last is the one that static callers edit.
    /// </summary>
    public class ConfigViewModel : BaseViewModel
    {
        /// <summary>
        /// Dimmer is stored as 20 times its level. The dimmer commands move it in steps of 20
        /// between 0 and 160, so AdjustColor receives levels 0 to 8 through currentDimmer / 20; for
        /// example, 100 / 20 gives level 5. The field is public, so writing it directly skips
        /// SetProperty.
        /// </summary>
        public int _currentDimmer = Config.Config.dimmer_default * 20;
        /// <summary>
        /// Contrast is stored as 3 times its level, and AdjustColor gets the level back through
        /// currentContrast / 3. The contrast commands keep it a multiple of 3 from 3 to 186, which
        /// is levels 1 to 62.
        /// </summary>
        public int _currentContrast = Config.Config.contrast_default * 3;

        /// <summary>
        /// Setting this does not recompute AppBackground. The dimmer commands call AdjustColor
        /// themselves right after each change.
        /// </summary>
        public int currentDimmer
        {
            get { return _currentDimmer; }
            set
            {
                SetProperty(ref _currentDimmer, value);
            }
        }

        /// <summary>
        /// As with currentDimmer, assigning this alone leaves the background brush as it was; only
        /// the contrast commands and the constructor rebuild the brush.
        /// </summary>
        public int currentContrast
        {
            get { return _currentContrast; }
            set
            {
                SetProperty(ref _currentContrast, value);
            }
        }

        /// <summary>
        /// Null until the constructor runs. It is then rebuilt from AdjustColor with the fixed
        /// colour string after every dimmer or contrast step.
        /// </summary>
        private Brush _appBackground;
        public Brush AppBackground
        {
            get { return _appBackground; }
            set
            {
                SetProperty(ref _appBackground, value);
            }
        }

        /// <summary>
        /// Starts from the shared brush in Config, and nothing in this class assigns it afterwards.
        /// </summary>
        private Brush _selectionBackground = Config.Config.brushSelection;
        public Brush selectionBackground
        {
            get { return _selectionBackground; }
            set
            {
                SetProperty(ref _selectionBackground, value);
            }
        }

        /// <summary>
        /// Holds whichever of RESET_OPTION_1 and RESET_OPTION_2 setReset1 or setReset2 last chose,
        /// and begins at the first.
        /// </summary>
        public string _resetOption = Config.Config.RESET_OPTION_1;
        public string resetOption
        {
            get { return _resetOption; }
            set
            {
                SetProperty(ref _resetOption, value);
            }
        }
        /// <summary>
        /// The getter always returns the Config constant and the private setter is empty, so any
        /// assignment from inside the class is dropped. The other option properties below follow
        /// the same pattern.
        /// </summary>
        public string resetOption1
        {
            get { return Config.Config.RESET_OPTION_1; }
            private set { }
        }

        public string resetOption2
        {
            get { return Config.Config.RESET_OPTION_2; }
            private set { }
        }


        /// <summary>
        /// Begins at the first demo date option and changes only through setDemoDateDisplay1 and
        /// setDemoDateDisplay2.
        /// </summary>
        public string _dateDisplayDemo = Config.Config.DEMO_DATE_OPTION_1;
        public string dateDisplayDemo
        {
            get { return _dateDisplayDemo; }
            set
            {
                SetProperty(ref _dateDisplayDemo, value);
            }
        }

        public string demoDateOption1
        {
            get { return Config.Config.DEMO_DATE_OPTION_1; }
            private set { }
        }

        public string demoDateOption2
        {
            get { return Config.Config.DEMO_DATE_OPTION_2; }
            private set { }
        }

        /// <summary>
        /// Must equal an entry of DEMO_SPEED_TOLERANCE for increaseDemoSpeed and decreaseDemoSpeed
        /// to move it. Any value not in that list makes both actions do nothing.
        /// </summary>
        public string _speedDemo = Config.Config.DEMO_SPEED_OPTION;
        public string speedDemo
        {
            get { return _speedDemo; }
            set
            {
                SetProperty(ref _speedDemo, value);
            }
        }

        /// <summary>
        /// Holds one of the four ship speed average constants, chosen by setShipSpeedAVG1 to
        /// setShipSpeedAVG4, and starts at the first.
        /// </summary>
        public string _shipSpeedAVG = Config.Config.SHIP_SPEED_AVG_OPTION1;
        public string shipSpeedAVGOption1
        {
            get { return Config.Config.SHIP_SPEED_AVG_OPTION1; }
            private set { }
        }

        public string shipSpeedAVGOption2
        {
            get { return Config.Config.SHIP_SPEED_AVG_OPTION2; }
            private set { }
        }

        public string shipSpeedAVGOption3
        {
            get { return Config.Config.SHIP_SPEED_AVG_OPTION3; }
            private set { }
        }

        public string shipSpeedAVGOption4
        {
            get { return Config.Config.SHIP_SPEED_AVG_OPTION4; }
            private set { }
        }

        public string shipSpeedAVG
        {
            get { return _shipSpeedAVG; }
            set
            {
                SetProperty(ref _shipSpeedAVG, value);
            }
        }

        /// <summary>
        /// Starts at the first option and toggles between the two only through setSPDDateSelect1
        /// and setSPDDateSelect2.
        /// </summary>
        public string _spdDateSelect = Config.Config.SPD_DATE_OPTION1;
        public string spdDateOption1
        {
            get { return Config.Config.SPD_DATE_OPTION1; }
            private set { }
        }

        public string spdDateOption2
        {
            get { return Config.Config.SPD_DATE_OPTION2; }
            private set { }
        }

        public string spdDateSelect
        {
            get { return _spdDateSelect; }
            set
            {
                SetProperty(ref _spdDateSelect, value);
            }
        }
        /// <summary>
        /// A text choice kept apart from currentDimmer. Changing it here does not alter the level
        /// or the brush.
        /// </summary>
        public string _dimmerOption = Config.Config.DIMMER_OPTION1;
        public string dimmerOption1
        {
            get { return Config.Config.DIMMER_OPTION1; }
            private set { }
        }

        public string dimmerOption2
        {
            get { return Config.Config.DIMMER_OPTION2; }
            private set { }
        }

        public string dimmerOption
        {
            get { return _dimmerOption; }
            set
            {
                SetProperty(ref _dimmerOption, value);
            }
        }

        /// <summary>
        /// Starts at the first language constant and changes only through setLanguageOption1 and
        /// setLanguageOption2.
        /// </summary>
        public string _languageOption = Config.Config.LANGUAGE_OPTION1;
        public string languageOption1
        {
            get { return Config.Config.LANGUAGE_OPTION1; }
            private set { }
        }

        public string languageOption2
        {
            get { return Config.Config.LANGUAGE_OPTION2; }
            private set { }
        }

        public string languageOption
        {
            get { return _languageOption; }
            set
            {
                SetProperty(ref _languageOption, value);
            }
        }

        /// <summary>
        /// First of six single digits for the distance-run value, each kept between 0 and 9 by its
        /// plus and minus actions. The first four are the whole part, from thousands down to units,
        /// and the last two are the hundredths.
        /// </summary>
        public int _setDRPOption1 = Config.Config.SET_OPTION_1;
        public int setDRPOption1
        {
            get { return _setDRPOption1; }
            set
            {
                SetProperty(ref _setDRPOption1, value);
            }
        }

        public int _setDRPOption2 = Config.Config.SET_OPTION_2;
        public int setDRPOption2
        {
            get { return _setDRPOption2; }
            set
            {
                SetProperty(ref _setDRPOption2, value);
            }
        }

        public int _setDRPOption3 = Config.Config.SET_OPTION_3;
        public int setDRPOption3
        {
            get { return _setDRPOption3; }
            set
            {
                SetProperty(ref _setDRPOption3, value);
            }
        }

        public int _setDRPOption4 = Config.Config.SET_OPTION_4;
        public int setDRPOption4
        {
            get { return _setDRPOption4; }
            set
            {
                SetProperty(ref _setDRPOption4, value);
            }
        }

        public int _setDRPOption5 = Config.Config.SET_OPTION_5;
        public int setDRPOption5
        {
            get { return _setDRPOption5; }
            set
            {
                SetProperty(ref _setDRPOption5, value);
            }
        }

        public int _setDRPOption6 = Config.Config.SET_OPTION_6;
        public int setDRPOption6
        {
            get { return _setDRPOption6; }
            set
            {
                SetProperty(ref _setDRPOption6, value);
            }
        }

        /// <summary>
        /// Applies the same formula as setDistanceRunDisplay to the defaults, so the string matches
        /// the digits before any edit. Digits 1,2,3,4,5,6 give 1234 + 56 / 100.0 = 1234.56, shown
        /// as "1234.56". double.ToString drops trailing zeros, so a last pair of 5,0 gives "1234.5"
        /// and 0,0 gives "1234", and the decimal separator follows the current culture.
        /// </summary>
        public string _setDRPOption = (Config.Config.SET_OPTION_1 * 1000
                                     + Config.Config.SET_OPTION_2 * 100
                                     + Config.Config.SET_OPTION_3 * 10
                                     + Config.Config.SET_OPTION_4
                                     + (Config.Config.SET_OPTION_5 * 10 + Config.Config.SET_OPTION_6) / 100.0).ToString();
        /// <summary>
        /// Editing the digit properties does not touch this string. It changes only when
        /// setDistanceRunDisplay runs or something assigns it.
        /// </summary>
        public string setDRPOption
        {
            get { return _setDRPOption; }
            set
            {
                SetProperty(ref _setDRPOption, value);
            }
        }

        /// <summary>
        /// A whole digit plus a tenths digit: 3 and 7 give 3 + 7 / 10.0 = 3.7, shown as "3.7". A
        /// tenths digit of 0 shows as "3" with no decimal part.
        /// </summary>
        public string _xdrOffsetOption = (Config.Config.XDR_OFFSET_OPTION_1 + Config.Config.XDR_OFFSET_OPTION_2 / 10.0).ToString();
        public string xdrOffsetOption
        {
            get { return _xdrOffsetOption; }
            set
            {
                SetProperty(ref _xdrOffsetOption, value);
            }
        }

        /// <summary>
        /// Stored as a double, though the plus and minus actions only move it in whole steps of 1
        /// within 0 to 9.
        /// </summary>
        public double _xdrOffsetOption1 = Config.Config.XDR_OFFSET_OPTION_1;
        public double xdrOffsetOption1
        {
            get { return _xdrOffsetOption1; }
            set
            {
                SetProperty(ref _xdrOffsetOption1, value);
            }
        }

        public double _xdrOffsetOption2 = Config.Config.XDR_OFFSET_OPTION_2;
        public double xdrOffsetOption2
        {
            get { return _xdrOffsetOption2; }
            set
            {
                SetProperty(ref _xdrOffsetOption2, value);
            }
        }

        /// <summary>
        /// Uses the same whole-plus-tenths formula as the XDR offset: 12 is not reachable because
        /// each digit stops at 9, so the largest value is 9.9.
        /// </summary>
        public string _trackDepthOption = (Config.Config.TRACK_DEPTH_OPTION_1 + Config.Config.TRACK_DEPTH_OPTION_2 / 10.0).ToString();
        public string trackDepthOption
        {
            get { return _trackDepthOption; }
            set
            {
                SetProperty(ref _trackDepthOption, value);
            }
        }

        public double _trackDepthOption1 = Config.Config.TRACK_DEPTH_OPTION_1;
        public double trackDepthOption1
        {
            get { return _trackDepthOption1; }
            set
            {
                SetProperty(ref _trackDepthOption1, value);
            }
        }

        public double _trackDepthOption2 = Config.Config.TRACK_DEPTH_OPTION_2;
        public double trackDepthOption2
        {
            get { return _trackDepthOption2; }
            set
            {
                SetProperty(ref _trackDepthOption2, value);
            }
        }

        /// <summary>
        /// The sign text is followed by the magnitude: "-", 2 and 5 give "-" + "2.5" = "-2.5". With
        /// "+" and both digits 0 the result is "+0".
        /// </summary>
        public string _speedOffsetOption = Config.Config.SPEED_OFFSET_OPTION_1 + (Config.Config.SPEED_OFFSET_OPTION_2 + Config.Config.SPEED_OFFSET_OPTION_3 / 10.0).ToString();
        public string speedOffsetOption
        {
            get { return _speedOffsetOption; }
            set
            {
                SetProperty(ref _speedOffsetOption, value);
            }
        }

        /// <summary>
        /// Holds "+" or "-". setSpeedOffset1 flips between the two and leaves any other text
        /// unchanged.
        /// </summary>
        public string _speedOffsetOption1 = Config.Config.SPEED_OFFSET_OPTION_1;
        public string speedOffsetOption1
        {
            get { return _speedOffsetOption1; }
            set
            {
                SetProperty(ref _speedOffsetOption1, value);
            }
        }

        public double _speedOffsetOption2 = Config.Config.SPEED_OFFSET_OPTION_2;
        public double speedOffsetOption2
        {
            get { return _speedOffsetOption2; }
            set
            {
                SetProperty(ref _speedOffsetOption2, value);
            }
        }

        public double _speedOffsetOption3 = Config.Config.SPEED_OFFSET_OPTION_3;
        public double speedOffsetOption3
        {
            get { return _speedOffsetOption3; }
            set
            {
                SetProperty(ref _speedOffsetOption3, value);
            }
        }

        /// <summary>
        /// Created in the constructor with a canExecute that always returns true. These commands
        /// stop at the range ends by returning early rather than by disabling themselves.
        /// </summary>
        public RelayCommand<object> decreaseDimmer { get; private set; }
        public RelayCommand<object> increaseDimmer { get; private set; }
        /// <summary>
        /// Let code without a reference to this view model fetch the commands. Each construction
        /// rebinds them, so they return the latest instance's commands and are null before any
        /// instance exists.
        /// </summary>
        public static Func<RelayCommand<object>> getDDimmer;
        public static Func<RelayCommand<object>> getInDimmer;

        public static Func<RelayCommand<object>> getDContrast;
        public static Func<RelayCommand<object>> getInContrast;
        public RelayCommand<object> decreaseContrast { get; private set; }

        public RelayCommand<object> increaseContrast { get; private set; }

        public string _dateDisplay = Config.Config.DATE_DISPLAY;
        public string dateDisplay
        {
            get { return _dateDisplay; }
            set
            {
                SetProperty(ref _dateDisplay, value);
            }
        }

        /// <summary>
        /// Unlike the other option properties, these two have public setters, but the setters are
        /// empty, so assignments have no effect.
        /// </summary>
        public string dateDisplayOption1 { get { return Config.Config.DATE_DISPLAY_OPTION_1; } set { } }
        public string dateDisplayOption2 { get { return Config.Config.DATE_DISPLAY_OPTION_2; } set { } }

        /// <summary>
        /// Builds the starting background from the default levels, creates the four commands,
        /// publishes them through the static Funcs and then binds all static Actions.
        /// </summary>
        public ConfigViewModel()
        {
            // Both values are passed as levels. With contrast stored as 90 and dimmer stored as
            // 80, AdjustColor receives 30 and 4.
            AppBackground = Config.Config.AdjustColor(currentContrast / 3, currentDimmer / 20, "#01FF01");

            decreaseDimmer = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                // The equality check acts as the lower bound because the value moves only in steps
                // of 20 from a multiple of 20. At 0 the command leaves both the level and the
                // brush untouched.
                if (currentDimmer == 0)
                    return;
                currentDimmer = currentDimmer - 20;
                // The brush is rebuilt here because the currentDimmer setter does not do it.
                AppBackground = Config.Config.AdjustColor(currentContrast / 3, currentDimmer / 20, "#01FF01");


            });

            increaseDimmer = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                // 160 is level 8. For example, from 140 one step gives 160, and AdjustColor
                // receives 160 / 20 = 8; further presses return early.
                if (currentDimmer == 160)
                    return;
                currentDimmer = currentDimmer + 20;
                AppBackground = Config.Config.AdjustColor(currentContrast / 3, currentDimmer / 20, "#01FF01");
            });

            decreaseContrast = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                if (currentContrast == 3)
                    return;
                // For example, 90 becomes 87, and AdjustColor then gets 87 / 3 = 29.
                currentContrast = currentContrast - 3;
                AppBackground = Config.Config.AdjustColor(currentContrast / 3, currentDimmer / 20, "#01FF01");


            });

            increaseContrast = new RelayCommand<object>((p) => { return true; }, (p) =>
            {
                if (currentContrast == 186)
                    return;
                // From 183 a step reaches 186, after which this guard returns before changing
                // anything.
                currentContrast = currentContrast + 3;
                AppBackground = Config.Config.AdjustColor(currentContrast / 3, currentDimmer / 20, "#01FF01");
            });

            // Bound only after all four commands exist, so these Funcs never hand out an unset
            // command from this instance.
            getDDimmer = () => decreaseDimmer;
            getInDimmer = () => increaseDimmer;

            getDContrast = () => decreaseContrast;
            getInContrast = () => increaseContrast;
            // Each of these calls assigns static Actions to lambdas that capture this instance,
            // replacing those of any earlier instance.
            DistanceRunDisplayACT();
            DemoACT();
            SystemACT();
            System2ACT();
        }

        /// <summary>
        /// Binds the date display, reset and distance-run digit actions. The plus and minus actions
        /// edit one digit each, and setDistanceRunDisplay must run afterwards to refresh
        /// setDRPOption.
        /// </summary>
        private void DistanceRunDisplayACT()
        {
            setDateDisplay1 = () =>
            {
                this.dateDisplay = this.dateDisplayOption1;
            };

            setDateDisplay2 = () =>
            {
                this.dateDisplay = this.dateDisplayOption2;
            };

            setReset1 = () =>
            {
                resetOption = resetOption1;
            };

            setReset2 = () =>
            {
                resetOption = resetOption2;
            };

            setDistanceRunDisplay = () =>
            {
                // Recomputed from the current digits with the same formula as the _setDRPOption
                // initializer, so both give the same text for the same digits.
                setDRPOption = (setDRPOption1 * 1000
                              + setDRPOption2 * 100
                              + setDRPOption3 * 10
                              + setDRPOption4
                              + (setDRPOption5 * 10 + setDRPOption6) / 100.0).ToString();
            };

            plusSetDRP1 = () =>
            {
                // Each digit saturates. At 9 the plus action does nothing instead of carrying into
                // the next digit, and at 0 the minus action does nothing instead of borrowing.
                if (setDRPOption1 < 9) ++setDRPOption1;
            };

            plusSetDRP2 = () =>
            {
                if (setDRPOption2 < 9) ++setDRPOption2;
            };

            plusSetDRP3 = () =>
            {
                if (setDRPOption3 < 9) ++setDRPOption3;
            };

            plusSetDRP4 = () =>
            {
                if (setDRPOption4 < 9) ++setDRPOption4;
            };

            plusSetDRP5 = () =>
            {
                if (setDRPOption5 < 9) ++setDRPOption5;
            };

            plusSetDRP6 = () =>
            {
                if (setDRPOption6 < 9) ++setDRPOption6;
            };

            minusSetDRP1 = () =>
            {
                if (setDRPOption1 > 0) --setDRPOption1;
            };

            minusSetDRP2 = () =>
            {
                if (setDRPOption2 > 0) --setDRPOption2;
            };

            minusSetDRP3 = () =>
            {
                if (setDRPOption3 > 0) --setDRPOption3;
            };

            minusSetDRP4 = () =>
            {
                if (setDRPOption4 > 0) --setDRPOption4;
            };

            minusSetDRP5 = () =>
            {
                if (setDRPOption5 > 0) --setDRPOption5;
            };

            minusSetDRP6 = () =>
            {
                if (setDRPOption6 > 0) --setDRPOption6;
            };
        }

        /// <summary>
        /// Binds the demo date choice and the demo speed steppers, which move through
        /// DEMO_SPEED_TOLERANCE by position.
        /// </summary>
        private void DemoACT()
        {
            setDemoDateDisplay1 = () =>
            {
                dateDisplayDemo = demoDateOption1;
            };

            setDemoDateDisplay2 = () =>
            {
                dateDisplayDemo = demoDateOption2;
            };

            increaseDemoSpeed = () =>
            {
                // The position is looked up on every call, so speedDemo is the only state kept. A
                // result of -1 means the value was not found, and the step is skipped. At the last
                // index, index + 1 equals Count() and the value stays put.
                int index = Config.Config.DEMO_SPEED_TOLERANCE.IndexOf(speedDemo);
                if (index != -1 && (index + 1) < Config.Config.DEMO_SPEED_TOLERANCE.Count())
                {
                    speedDemo = Config.Config.DEMO_SPEED_TOLERANCE[index + 1];
                }
            };

            decreaseDemoSpeed = () =>
            {
                int index = Config.Config.DEMO_SPEED_TOLERANCE.IndexOf(speedDemo);
                // At index 0 the value stays at the first entry instead of wrapping to the end.
                if (index != -1 && (index - 1) >= 0)
                {
                    speedDemo = Config.Config.DEMO_SPEED_TOLERANCE[index - 1];
                }
            };
        }

        /// <summary>
        /// Binds the ship speed average, speed date, XDR offset, track depth and speed offset
        /// actions. As with the distance-run digits, the digit actions change only digits, and
        /// setXDROffset, setTrackDepth and setSpeedOffset write the display strings.
        /// </summary>
        private void SystemACT()
        {
            setShipSpeedAVG1 = () =>
            {
                this.shipSpeedAVG = this.shipSpeedAVGOption1;
            };

            setShipSpeedAVG2 = () =>
            {
                this.shipSpeedAVG = this.shipSpeedAVGOption2;
            };

            setShipSpeedAVG3 = () =>
            {
                this.shipSpeedAVG = this.shipSpeedAVGOption3;
            };

            setShipSpeedAVG4 = () =>
            {
                this.shipSpeedAVG = this.shipSpeedAVGOption4;
            };

            setSPDDateSelect1 = () =>
            {
                this.spdDateSelect = this.spdDateOption1;
            };

            setSPDDateSelect2 = () =>
            {
                spdDateSelect = spdDateOption2;
            };

            plusXDROffset1 = () =>
            {
                // Caps the whole digit at 9. The minus actions below mirror this with a floor of
                // 0.
                if (xdrOffsetOption1 < 9)
                {
                    xdrOffsetOption1 += 1;
                }
            };

            plusXDROffset2 = () =>
            {
                if (xdrOffsetOption2 < 9)
                {
                    xdrOffsetOption2 += 1;
                }
            };

            minusXDROffset1 = () =>
            {
                if (xdrOffsetOption1 > 0)
                {
                    xdrOffsetOption1 -= 1;
                }
            };

            minusXDROffset2 = () =>
            {
                if (xdrOffsetOption2 > 0)
                {
                    xdrOffsetOption2 -= 1;
                }
            };

            setXDROffset = () =>
            {
                // Digits 2 and 0 give 2 + 0 / 10.0 = 2 and the string "2".
                xdrOffsetOption = (xdrOffsetOption1 + xdrOffsetOption2 / 10.0).ToString();
            };

            setTrackDepth = () =>
            {
                // Digits 4 and 5 give 4 + 5 / 10.0 = 4.5, shown as "4.5".
                trackDepthOption = (trackDepthOption1 + trackDepthOption2 / 10.0).ToString();
            };

            plusTrackDepth1 = () =>
            {
                if (trackDepthOption1 < 9)
                {
                    trackDepthOption1 += 1;
                }
            };

            plusTrackDepth2 = () =>
            {
                if (trackDepthOption2 < 9)
                {
                    trackDepthOption2 += 1;
                }
            };

            minusTrackDepth1 = () =>
            {
                if (trackDepthOption1 > 0)
                {
                    trackDepthOption1 -= 1;
                }
            };

            minusTrackDepth2 = () =>
            {
                if (trackDepthOption2 > 0)
                {
                    trackDepthOption2 -= 1;
                }
            };

            setSpeedOffset = () =>
            {
                // The sign text is prepended as it is, so "+", 1 and 5 give "+1.5".
                speedOffsetOption = speedOffsetOption1 + (speedOffsetOption2 + speedOffsetOption3 / 10.0).ToString();
            };

            setSpeedOffset1 = () =>
            {
                // Only the exact strings "-" and "+" are flipped. Any other sign text is left as
                // it was.
                if (speedOffsetOption1 == "-")
                {
                    speedOffsetOption1 = "+";
                }
                else if (speedOffsetOption1 == "+")
                {
                    speedOffsetOption1 = "-";
                }
            };

            plusSpeedOffset2 = () =>
            {
                if (speedOffsetOption2 < 9)
                {
                    speedOffsetOption2 += 1;
                }
            };

            plusSpeedOffset3 = () =>
            {
                if (speedOffsetOption3 < 9)
                {
                    speedOffsetOption3 += 1;
                }
            };

            minusSpeedOffset2 = () =>
            {
                if (speedOffsetOption2 > 0)
                {
                    speedOffsetOption2 -= 1;
                }
            };

            minusSpeedOffset3 = () =>
            {
                if (speedOffsetOption3 > 0)
                {
                    speedOffsetOption3 -= 1;
                }
            };
        }

        /// <summary>
        /// Binds the two-way dimmer and language text choices. These set strings only and do not
        /// change currentDimmer or the brush.
        /// </summary>
        private void System2ACT()
        {
            setDimmerOption1 = () =>
            {
                dimmerOption = dimmerOption1;
            };

            setDimmerOption2 = () =>
            {
                dimmerOption = dimmerOption2;
            };

            setLanguageOption1 = () =>
            {
                languageOption = languageOption1;
            };

            setLanguageOption2 = () =>
            {
                languageOption = languageOption2;
            };
        }
        /// <summary>
        /// Static, so one set of actions is shared by every caller. Each is null until a
        /// ConfigViewModel is constructed and then targets the latest instance, and invoking one
        /// before that throws a NullReferenceException.
        /// </summary>
        public static Action setDateDisplay1;
        public static Action setDateDisplay2;

        public static Action setReset1;
        public static Action setReset2;

        /// <summary>
        /// Writes setDRPOption from the six digits. Call it after the plus and minus digit actions
        /// so the display string catches up.
        /// </summary>
        public static Action setDistanceRunDisplay;
        public static Action plusSetDRP1;
        public static Action plusSetDRP2;
        public static Action plusSetDRP3;
        public static Action plusSetDRP4;
        public static Action plusSetDRP5;
        public static Action plusSetDRP6;

        public static Action minusSetDRP1;
        public static Action minusSetDRP2;
        public static Action minusSetDRP3;
        public static Action minusSetDRP4;
        public static Action minusSetDRP5;
        public static Action minusSetDRP6;

        public static Action setDemoDateDisplay1;
        public static Action setDemoDateDisplay2;

        /// <summary>
        /// Step speedDemo one entry along DEMO_SPEED_TOLERANCE and stop at either end.
        /// </summary>
        public static Action increaseDemoSpeed;
        public static Action decreaseDemoSpeed;

        public static Action setShipSpeedAVG1;
        public static Action setShipSpeedAVG2;
        public static Action setShipSpeedAVG3;
        public static Action setShipSpeedAVG4;

        /// <summary>
        /// Writes xdrOffsetOption from its two digits. The plus and minus actions below do not do
        /// this themselves.
        /// </summary>
        public static Action setXDROffset;

        public static Action plusXDROffset1;
        public static Action plusXDROffset2;

        public static Action minusXDROffset1;
        public static Action minusXDROffset2;

        /// <summary>
        /// Writes trackDepthOption from its two digits and must follow the track depth digit
        /// actions.
        /// </summary>
        public static Action setTrackDepth;

        public static Action plusTrackDepth1;
        public static Action plusTrackDepth2;

        public static Action minusTrackDepth1;
        public static Action minusTrackDepth2;

        /// <summary>
        /// Writes speedOffsetOption from the sign and both digits, so it must also follow
        /// setSpeedOffset1.
        /// </summary>
        public static Action setSpeedOffset;

        /// <summary>
        /// Flips the sign text only. setSpeedOffset must run afterwards for speedOffsetOption to
        /// show it.
        /// </summary>
        public static Action setSpeedOffset1;

        public static Action plusSpeedOffset2;
        public static Action plusSpeedOffset3;

        public static Action minusSpeedOffset2;
        public static Action minusSpeedOffset3;

        /// <summary>
        /// Choose between the two speed date constants for spdDateSelect.
        /// </summary>
        public static Action setSPDDateSelect1;
        public static Action setSPDDateSelect2;

        /// <summary>
        /// Sets dimmerOption to the first dimmer text constant.
        /// </summary>
        public static Action setDimmerOption1;

        public static Action setDimmerOption2;

        /// <summary>
        /// Sets languageOption to the first language text constant, and setLanguageOption2 sets the
        /// second.
        /// </summary>
        public static Action setLanguageOption1;

        public static Action setLanguageOption2;
    }

}
