using UnityEngine;

public class EffectParticles : MonoBehaviour
{
    [SerializeField] private ParticleSystem turboeffect;
    [SerializeField] private ParticleSystem turbo_Silencer_effect;

    private void Start()
    {
        // OffAllEffects is called by name string, so renaming that method silently breaks this
        // call with no compile error.
        Invoke("OffAllEffects", 0f);
    }
    private void Update()
    {
    }

    public void OffAllEffects()
    {
        turboeffectOn(false);
    }
    public void turboeffectOn(bool OnOff)
    {
        // The emission module is a struct, but setting enabled on these local copies still changes
        // the particle systems, so both effects start or stop emitting together.
        var emmission1 = turboeffect.emission;
        var emmission2 = turbo_Silencer_effect.emission;
        if (OnOff)
        {
            emmission1.enabled = true;
            emmission2.enabled = true;
        }
        else
        {
            emmission1.enabled = false;
            emmission2.enabled = false;
        }
    }
}
