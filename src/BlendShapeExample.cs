/*
 * Once the object is enabled, pulses blend shapes 0, 1, 41 and 42 of its SkinnedMeshRenderer
 * together: one second after Start and then every half second, anim flips their shared weight
 * between 100 and 0.
 */
using UnityEngine;

public class BlendShapeExample : MonoBehaviour
{
    SkinnedMeshRenderer skinnedMeshRenderer;

    float blendOne = 0;
    float blendSpeed = 100.0f;
    bool blendOneFinished;
    void Awake()
    {
        //Fetch the SkinnedMeshRenderer Component from the GameObject
        skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
    }
    void Start()
    {
        InvokeRepeating("anim", 1.0f, 0.5f);
    }
    void anim()
    {
        // blendOneFinished picks the direction. Starting from 0, the first call adds 100 to reach
        // 100 and sets the flag, and the next call subtracts 100 back to 0 and clears it.
        if (!blendOneFinished)
        {
            blendOne += blendSpeed;
            skinnedMeshRenderer.SetBlendShapeWeight(0, blendOne);
            skinnedMeshRenderer.SetBlendShapeWeight(1, blendOne);
            skinnedMeshRenderer.SetBlendShapeWeight(41, blendOne);
            skinnedMeshRenderer.SetBlendShapeWeight(42, blendOne);
            blendOneFinished = true;
        }
        else
        {
            blendOne -= blendSpeed;
            skinnedMeshRenderer.SetBlendShapeWeight(0, blendOne);
            skinnedMeshRenderer.SetBlendShapeWeight(1, blendOne);
            skinnedMeshRenderer.SetBlendShapeWeight(41, blendOne);
            skinnedMeshRenderer.SetBlendShapeWeight(42, blendOne);
            blendOneFinished = false;
        }
    }
    void Update()
    {
    }
}
