/*
 * Instantiates every non-abstract Form type with a parameterless constructor in the application
 * assembly, except frmMain. Each is disposed straight away, and the name and exception type of any
 * that throw are collected so one assert can report them all. It then builds frmLabel and checks
 * the component fields it declares: how many are non-null, that each control has a parent, and
 * that its one timer is running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PeldaRia;
using Xunit;

public class FormsTests
{
    [Fact]
    public void EveryFormBuildsWithItsResourcesAndFrmLabelHasItsControls()
    {
        // Set before the loop so that forms built below which read the shared config or design
        // form find them.
        My.MyClass.AppConfig = new My.appConfig { PaperSizeX = 90, PaperSizeY = 55 };
        My.MyClass.FrmDesignObj = new frmDesign();
        var failed = new List<string>();
        foreach (var t in typeof(frmLabel).Assembly.GetTypes().Where(t => typeof(Form).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null && t.Name != "frmMain"))
        {
            // Activator wraps a constructor's exception in a TargetInvocationException, so the
            // inner exception names the real failure.
            try { ((Form)Activator.CreateInstance(t)).Dispose(); }
            catch (Exception e) { failed.Add(t.Name + ": " + (e.InnerException ?? e).GetType().Name); }
        }
        Assert.Empty(failed);

        var f = new frmLabel();
        var parts = typeof(frmLabel).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Where(x => x.DeclaringType == typeof(frmLabel) && typeof(Component).IsAssignableFrom(x.FieldType) && !typeof(Form).IsAssignableFrom(x.FieldType))
            .Select(x => x.GetValue(f)).ToList();
        Assert.Equal(179, parts.Count(p => p != null));
        Assert.All(parts.OfType<Control>(), c => Assert.NotNull(c.Parent));
        Assert.True(((Timer)parts.Single(p => p is Timer)).Enabled);
        f.Dispose();
    }
}
