// Stand-in for the monitor's DDC/CI channel, a device these machines lack. Each handle stands for
// one simulated monitor: a setter stores into that monitor's register, a getter reads it back, and
// a register that was never set reads 0. AssignValues_HDMI2 gives the OSD display time, OSD
// transparency and overlay transparency in the UI's units (seconds, percent); every getter and
// every other value stays raw.
using System;
using System.Collections.Generic;

namespace SidekickPIPESvr.Helper
{
    public static class HDMI_DDC
    {
        public struct UI_Value
        {
            public int CurrentBrightness;
            public int CurrentContrast;
            public int CurrentColorTemperature;
            public int CurrentColorVibrance;
            public int CurrentSharpness;
            public int CurrentLowBlueLight;
            public int CurrentAimstabilizer;
            public int CurrentRefreshOn;
            public int CurrentCrosshair;
            public int CurrentActiveClonedView;
            public int CurrentAdaptiveCrosshairColor;
            public int CurrentOverlayTrans;
            public int CurrentTrans;
            public int CurrentOSDDisplayTime;
            public int CurrentSelteviaLocation;
            public int CurrentStaticControl;
            public int CurrentPixelShift;
            public int CurrentSubLogoDim;
            public int CurrentConerDim;
            public int CurrentAPLStabilize;
            public int CurrentPresentPrivacyProtection;
            public int CurrentScreenPrivacyAlert;
            public int CurrentEyeCareReminder;
            public int CurrentGameTimer;
            public int CurrentGameTimer_On;
        }

        private enum Register
        {
            Brightness, Contrast, BlackEQ, ColorTemperature, ColorVibrance, Sharpness, LowBlueLight,
            PictureMode, Page, Input, Gamma, OverDrive, SuperResolution, AISensor, FreeSync, AIM,
            Refresh, Crosshair, EagleEye, NightVision, HUD, CrosshairColorAdapt, OverlayTransparency,
            OSDTrans, OSDDisplayTime, InfoLocation, StaticControl, PixelShift, SubLogoDim, CornerDim,
            APLStabilize, PixelCleanStart, AutoAwake, PrivacyAlert, EyeCareReminder, GameTimer,
            TimerDirection, TimerRun
        }

        private static readonly Dictionary<(IntPtr, Register), ushort> Registers = new Dictionary<(IntPtr, Register), ushort>();

        private static void Set(IntPtr h, Register register, int value) => Registers[(h, register)] = (ushort)value;

        private static ushort Get(IntPtr h, Register register) => Registers.TryGetValue((h, register), out ushort value) ? value : (ushort)0;

        public static UI_Value AssignValues_HDMI2(IntPtr h) => new UI_Value
        {
            CurrentBrightness = Get(h, Register.Brightness),
            CurrentContrast = Get(h, Register.Contrast),
            CurrentColorTemperature = Get(h, Register.ColorTemperature),
            CurrentColorVibrance = Get(h, Register.ColorVibrance),
            CurrentSharpness = Get(h, Register.Sharpness),
            CurrentLowBlueLight = Get(h, Register.LowBlueLight),
            CurrentAimstabilizer = Get(h, Register.AIM),
            CurrentRefreshOn = Get(h, Register.Refresh),
            CurrentCrosshair = Get(h, Register.Crosshair),
            CurrentActiveClonedView = Get(h, Register.HUD),
            CurrentAdaptiveCrosshairColor = Get(h, Register.CrosshairColorAdapt),
            CurrentOverlayTrans = 90 - Get(h, Register.OverlayTransparency) * 20,
            CurrentTrans = Get(h, Register.OSDTrans) * 20,
            CurrentOSDDisplayTime = (Get(h, Register.OSDDisplayTime) + 1) * 5,
            CurrentSelteviaLocation = Get(h, Register.InfoLocation),
            CurrentStaticControl = Get(h, Register.StaticControl),
            CurrentPixelShift = Get(h, Register.PixelShift),
            CurrentSubLogoDim = Get(h, Register.SubLogoDim),
            CurrentConerDim = Get(h, Register.CornerDim),
            CurrentAPLStabilize = Get(h, Register.APLStabilize),
            CurrentPresentPrivacyProtection = Get(h, Register.AutoAwake),
            CurrentScreenPrivacyAlert = Get(h, Register.PrivacyAlert),
            CurrentEyeCareReminder = Get(h, Register.EyeCareReminder),
            CurrentGameTimer = Get(h, Register.GameTimer),
            CurrentGameTimer_On = Get(h, Register.TimerDirection),
        };

        public static void SetBrightness(IntPtr h, byte value) => Set(h, Register.Brightness, value);
        public static ushort GetBrightness(IntPtr h) => Get(h, Register.Brightness);
        public static void SetContrast(IntPtr h, byte value) => Set(h, Register.Contrast, value);
        public static ushort GetContrast(IntPtr h) => Get(h, Register.Contrast);
        public static void SetBlackEQ(IntPtr h, byte value) => Set(h, Register.BlackEQ, value);
        public static ushort GetBlackEQ(IntPtr h) => Get(h, Register.BlackEQ);
        public static void SetColorTemperature(IntPtr h, byte value) => Set(h, Register.ColorTemperature, value);
        public static ushort GetColorTemperature(IntPtr h) => Get(h, Register.ColorTemperature);
        public static void SetColorVibrance(IntPtr h, byte value) => Set(h, Register.ColorVibrance, value);
        public static ushort GetColorVibrance(IntPtr h) => Get(h, Register.ColorVibrance);
        public static void SetSharpness(IntPtr h, byte value) => Set(h, Register.Sharpness, value);
        public static ushort GetSharpness(IntPtr h) => Get(h, Register.Sharpness);
        public static void SetLowBlueLight(IntPtr h, byte value) => Set(h, Register.LowBlueLight, value);
        public static ushort GetLowBlueLight(IntPtr h) => Get(h, Register.LowBlueLight);
        public static void SetPictureMode(IntPtr h, byte value) => Set(h, Register.PictureMode, value);
        public static ushort GetPictureMode(IntPtr h) => Get(h, Register.PictureMode);
        public static void SetPage(IntPtr h, byte value) => Set(h, Register.Page, value);
        public static ushort GetPage(IntPtr h) => Get(h, Register.Page);

        public static void SetInput(IntPtr h, byte value) => Set(h, Register.Input, value);
        public static void SetGamma(IntPtr h, byte value) => Set(h, Register.Gamma, value);
        public static void SetOverDrive(IntPtr h, byte value) => Set(h, Register.OverDrive, value);
        public static void SetSuperResolution(IntPtr h, byte value) => Set(h, Register.SuperResolution, value);
        public static void SetAISensorOnOff(IntPtr h, byte value) => Set(h, Register.AISensor, value);
        public static void SetFreeSyncON(IntPtr h) => Set(h, Register.FreeSync, 1);
        public static void SetFreeSyncOFF(IntPtr h) => Set(h, Register.FreeSync, 0);

        public static void SetAIMON(IntPtr h) => Set(h, Register.AIM, 1);
        public static void SetAIMOFF(IntPtr h) => Set(h, Register.AIM, 0);
        public static ushort GetAIM(IntPtr h) => Get(h, Register.AIM);
        public static void SetRefreshON(IntPtr h) => Set(h, Register.Refresh, 1);
        public static void SetRefreshOFF(IntPtr h) => Set(h, Register.Refresh, 0);
        public static ushort GetRefreshOnOff(IntPtr h) => Get(h, Register.Refresh);
        public static void SetCrosshair(IntPtr h, byte value) => Set(h, Register.Crosshair, value);
        public static ushort GetCrosshair(IntPtr h) => Get(h, Register.Crosshair);
        public static void SetEagleEyeON(IntPtr h) => Set(h, Register.EagleEye, 1);
        public static void SetEagleEyeOFF(IntPtr h) => Set(h, Register.EagleEye, 0);
        public static ushort GetEagleEye(IntPtr h) => Get(h, Register.EagleEye);
        public static void SetNightVisionON(IntPtr h) => Set(h, Register.NightVision, 1);
        public static void SetNightVisionOFF(IntPtr h) => Set(h, Register.NightVision, 0);
        public static ushort GetNightVision(IntPtr h) => Get(h, Register.NightVision);
        public static void HUD_SWITCH(IntPtr h, byte value) => Set(h, Register.HUD, value);
        public static ushort Get_HUD_SWITCH(IntPtr h) => Get(h, Register.HUD);
        public static void SetCrosshairColorAdaptOnOff(IntPtr h, byte value) => Set(h, Register.CrosshairColorAdapt, value);
        public static ushort GetCrosshairColorAdaptOnOff(IntPtr h) => Get(h, Register.CrosshairColorAdapt);
        public static void SetOverlayTRANSPARENCY(IntPtr h, byte value) => Set(h, Register.OverlayTransparency, value);
        public static ushort GetOverlayTRANSPARENCY(IntPtr h) => Get(h, Register.OverlayTransparency);
        public static void SetOSDTrans(IntPtr h, byte value) => Set(h, Register.OSDTrans, value);
        public static void SetOSDDisplayTime(IntPtr h, byte value) => Set(h, Register.OSDDisplayTime, value);

        public static void SetInfoLocationLeftTop(IntPtr h) => Set(h, Register.InfoLocation, 0);
        public static void SetInfoLocationLeftCenter(IntPtr h) => Set(h, Register.InfoLocation, 1);
        public static void SetInfoLocationLeftBottom(IntPtr h) => Set(h, Register.InfoLocation, 2);
        public static void SetInfoLocationRightTop(IntPtr h) => Set(h, Register.InfoLocation, 3);
        public static void SetInfoLocationRightCenter(IntPtr h) => Set(h, Register.InfoLocation, 4);
        public static void SetInfoLocationRightBottom(IntPtr h) => Set(h, Register.InfoLocation, 5);

        public static void SetOLEDCareStaticControlOnOff(IntPtr h, byte value) => Set(h, Register.StaticControl, value);
        public static ushort GetOLEDCareStaticControlOnOff(IntPtr h) => Get(h, Register.StaticControl);
        public static void SetOLEDCarePixelShiftOnOff(IntPtr h, byte value) => Set(h, Register.PixelShift, value);
        public static ushort GetOLEDCarePixelShiftOnOff(IntPtr h) => Get(h, Register.PixelShift);
        public static void SetOLEDCareSubLogoDimOnOff(IntPtr h, byte value) => Set(h, Register.SubLogoDim, value);
        public static ushort GetOLEDCareSubLogoDimOnOff(IntPtr h) => Get(h, Register.SubLogoDim);
        public static void SetOLEDCareCornerDimOnOff(IntPtr h, byte value) => Set(h, Register.CornerDim, value);
        public static ushort GetOLEDCareCornerDimOnOff(IntPtr h) => Get(h, Register.CornerDim);
        public static void SetOLEDCareAPLStabilzeOnOff(IntPtr h, byte value) => Set(h, Register.APLStabilize, value);
        public static ushort GetOLEDCareAPLStabilzeOnOff(IntPtr h) => Get(h, Register.APLStabilize);
        public static void SetOLEDCarePixelCleanStartOnOff(IntPtr h, byte value) => Set(h, Register.PixelCleanStart, value);
        public static ushort GetOLEDCarePixelCleanStartOnOff(IntPtr h) => Get(h, Register.PixelCleanStart);
        public static void SetOLEDCareAutoAwakeOnOff(IntPtr h, byte value) => Set(h, Register.AutoAwake, value);
        public static ushort GetOLEDCareAutoAwakeOnOff(IntPtr h) => Get(h, Register.AutoAwake);
        public static void SetPrivacyAlert(IntPtr h, byte value) => Set(h, Register.PrivacyAlert, value);
        public static ushort GetPrivacyAlert(IntPtr h) => Get(h, Register.PrivacyAlert);
        public static void SetEyeCareReminderOnOff(IntPtr h, byte value) => Set(h, Register.EyeCareReminder, value);
        public static ushort GetEyeCareReminderOnOff(IntPtr h) => Get(h, Register.EyeCareReminder);

        public static void SetGamingTimer(IntPtr h, byte high, byte low) => Set(h, Register.GameTimer, high << 8 | low);
        public static void SetGamingTimerOFF(IntPtr h) => Set(h, Register.TimerDirection, 0);
        public static void SetGamingTimerUP(IntPtr h) => Set(h, Register.TimerDirection, 1);
        public static void SetGamingTimerDOWN(IntPtr h) => Set(h, Register.TimerDirection, 2);
        public static ushort GetTimer_UP_DOWN(IntPtr h) => Get(h, Register.TimerDirection);
        public static void SetGamingTimerPause(IntPtr h) => Set(h, Register.TimerRun, 0);
        public static void SetGamingTimerContinue(IntPtr h) => Set(h, Register.TimerRun, 1);
        public static ushort GetGameTimerPauseContinue(IntPtr h) => Get(h, Register.TimerRun);
    }
}
