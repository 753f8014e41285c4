/*
 * Keeps one process-wide editing-mode switch for company cash screens and raises a shared static
 * event, with a null sender, when the value changes.
 */
namespace MineDor.Desktop.ViewModels;

public static class SirketKasaDuzenlemeModu
{
    private static bool _acik;

    public static bool Acik
    {
        get => _acik;
        set
        {
            // Assigning the current value returns early, so subscribers hear only real
            // transitions.
            if (_acik == value)
            {
                return;
            }
            _acik = value;
            Degisti?.Invoke(null, System.EventArgs.Empty);
        }
    }

    public static event System.EventHandler? Degisti;
}
