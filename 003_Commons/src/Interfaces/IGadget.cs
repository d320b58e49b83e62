/*
 * A pluggable widget that extends IExtension. It carries its identity, preview image, sizing and
 * refresh flags, required permissions and a GadgetType. CreateGadget builds a UserControl from a
 * settings string inside the given Grid, and gadgetUsuario is optional, defaulting to null.
 * GetSettingsAsString returns the settings as a string. EditGadgetSettings takes a
 * WaitCursorHelper and returns a bool.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    public interface IGadget : IExtension
    {
        long GadgetID { get; }
        string GadgetName { get;  }
        Bitmap PreviewImage { get; }
        bool HasGadgetSettings { get; }
        Hashtable DefaultSettings { get; }
        bool ShowGadgetTitle { get; }
        bool CanResize { get; }
        bool AllowRefresh { get; }
        Style GadgetTitleStyle { get; }
        GadgetType GadgetType { get; }
        List<string> RequiredPermissions { get; }

        UserControl CreateGadget(string settings, Grid containerGrid, object gadgetUsuario = null);
        
        bool EditGadgetSettings(WaitCursorHelper wait);
        string GetSettingsAsString();
        void CreateFacade();
        void SaveGadgetSettings();
    }
}
