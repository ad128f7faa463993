// Part of the plain stand-in for the Unity engine.
namespace UnityEngine.UI;

public class SliderEvent { internal Action<float> calls; public void AddListener(Action<float> call) => calls += call; }

public class Slider : Component
{
    float current;
    public SliderEvent onValueChanged = new();
    /// <summary>
    /// No clamping to the 0 to 1 range, unlike Unity's Slider.
    /// </summary>
    public float value { get => current; set => onValueChanged.calls?.Invoke(current = value); }
}
