/*
 * Applies tornado size and power-up effects each frame from shared static values. Update first
 * restyles the body and base particle emitters for the current point_monitor.LEVEL through
 * tornado_size, then acts on the command code in the static SIZE. Codes 1 to 4 raise
 * control_keyboard speeds and set GUI_draw.OFFSET, codes 101 and 102 swap the base texture, and
 * codes 103 to 106 adjust GUI_draw scale or offset or set the speed. Most codes reset SIZE to 0 so
 * they take effect once; 101 and 102 stay set and apply again every frame.
 */
using UnityEngine;
[System.Serializable]
public class size_tornado : MonoBehaviour {
    [System.NonSerialized]
    public static int SIZE;
    public GameObject body;
    public GameObject @base;
    public CharacterController controller;
    [System.NonSerialized]
    public static int POWER_SIGNAL;
    public Texture sea;
    public Texture land;
    /// <summary>
    /// Resets shared statics when the object loads: size reduction off, SPEED 40, ROTATE_SPEED 2.
    /// </summary>
    public virtual void Awake() {
        size_reduce.REDUCE_SIZE_ON = 0;
        control_keyboard.SPEED = 40;
        control_keyboard.ROTATE_SPEED = 2f;
    }
    public virtual void Update() {
        tornado_size();
        if (SIZE == 1) {
            controller = (CharacterController) GetComponent(typeof(CharacterController));
            // Each handled code adds 0.1 to SPEED while it is below 250, so starting from the
            // Awake value of 40 it takes 2100 such codes to reach the cap. ROTATE_SPEED grows only
            // while it is at most 1, so from its Awake value of 2 it stays the same here.
            if (control_keyboard.SPEED < 250) {
                control_keyboard.SPEED += 0.1f;
                if (control_keyboard.ROTATE_SPEED <= 1f) control_keyboard.ROTATE_SPEED += 0.01f;
            }
            GUI_draw.UP = true;
            // The offset depends on the reduction flag: 10 when REDUCE_SIZE_ON is 1, otherwise
            // 0.3. Codes 2 to 4 follow the same pattern with their own pairs of values.
            if (size_reduce.REDUCE_SIZE_ON == 1) GUI_draw.OFFSET = 10; else GUI_draw.OFFSET = 0.3f;
            SIZE = 0;
        }
        if (SIZE == 2) {
            controller = (CharacterController) GetComponent(typeof(CharacterController));
            if (control_keyboard.SPEED < 250) {
                control_keyboard.SPEED += 0.1f;
                if (control_keyboard.ROTATE_SPEED <= 1f) control_keyboard.ROTATE_SPEED += 0.01f;
            }
            GUI_draw.UP = true;
            if (size_reduce.REDUCE_SIZE_ON == 1) GUI_draw.OFFSET = 30; else GUI_draw.OFFSET = 1;
            SIZE = 0;
        }
        if (SIZE == 3) {
            controller = (CharacterController) GetComponent(typeof(CharacterController));
            if (control_keyboard.SPEED < 250) {
                control_keyboard.SPEED += 0.1f;
                if (control_keyboard.ROTATE_SPEED <= 1f) control_keyboard.ROTATE_SPEED += 0.01f;
            }
            GUI_draw.UP = true;
            if (size_reduce.REDUCE_SIZE_ON == 1) GUI_draw.OFFSET = 40; else GUI_draw.OFFSET = 2;
            SIZE = 0;
        }
        if (SIZE == 4) {
            controller = (CharacterController) GetComponent(typeof(CharacterController));
            if (control_keyboard.SPEED < 250) {
                control_keyboard.SPEED += 0.1f;
                // Unlike codes 1 to 3, code 4 raises ROTATE_SPEED by 0.01 for each handled code
                // with no upper check.
                control_keyboard.ROTATE_SPEED += 0.01f;
            }
            GUI_draw.UP = true;
            if (size_reduce.REDUCE_SIZE_ON == 1) GUI_draw.OFFSET = 30; else GUI_draw.OFFSET = 3;
            SIZE = 0;
        }
        // Codes 101 and 102 don't reset SIZE, so SetTexture runs again every frame for as long as
        // the code stays set.
        if (SIZE == 101) @base.renderer.material.SetTexture("_MainTex", sea);
        if (SIZE == 102) @base.renderer.material.SetTexture("_MainTex", land);
        if (SIZE == 103) {
            GUI_draw.UP = true;
            GUI_draw.SCALE += 100;
            SIZE = 0;
        }
        if (SIZE == 104) {
            // The growth depends on the level: 50 at level 1 and 100 at levels 2 and 3. At any
            // other level neither SCALE nor UP changes, but SIZE is still cleared.
            if (point_monitor.LEVEL == 1) {
                GUI_draw.SCALE += 50;
                GUI_draw.UP = true;
            }
            if (point_monitor.LEVEL == 2) {
                GUI_draw.SCALE += 100;
                GUI_draw.UP = true;
            }
            if (point_monitor.LEVEL == 3) {
                GUI_draw.SCALE += 100;
                GUI_draw.UP = true;
            }
            SIZE = 0;
        }
        if (SIZE == 105) {
            control_keyboard.SPEED = 150;
            SIZE = 0;
        }
        if (SIZE == 106) {
            GUI_draw.UP = true;
            GUI_draw.OFFSET = 50;
            SIZE = 0;
        }
    }
    /// <summary>
    /// Sets size, upward speed and energy on both emitters for LEVELs 1 to 4; any other level
    /// leaves them as they were. It runs every frame, so the emitters follow a LEVEL change
    /// immediately.
    /// </summary>
    public virtual void tornado_size() {
        if (point_monitor.LEVEL == 1) {
            body.particleEmitter.minSize = 0.5f;
            body.particleEmitter.maxSize = 2;
            // worldVelocity returns a Vector3 copy, so y is changed on that copy and then written
            // back.
            Vector3 bodyVelocity = body.particleEmitter.worldVelocity;
            bodyVelocity.y = 3;
            body.particleEmitter.worldVelocity = bodyVelocity;
            body.particleEmitter.minEnergy = 3;
            body.particleEmitter.maxEnergy = 3;
            @base.particleEmitter.minSize = 1;
            @base.particleEmitter.maxSize = 2;
            Vector3 baseVelocity = @base.particleEmitter.worldVelocity;
            baseVelocity.y = 3;
            @base.particleEmitter.worldVelocity = baseVelocity;
            @base.particleEmitter.minEnergy = 0.2f;
            @base.particleEmitter.maxEnergy = 0.8f;
        }
        if (point_monitor.LEVEL == 2) {
            body.particleEmitter.minSize = 2;
            body.particleEmitter.maxSize = 3;
            Vector3 bodyVelocity = body.particleEmitter.worldVelocity;
            bodyVelocity.y = 8;
            body.particleEmitter.worldVelocity = bodyVelocity;
            body.particleEmitter.minEnergy = 3;
            body.particleEmitter.maxEnergy = 3;
            @base.particleEmitter.minSize = 3;
            @base.particleEmitter.maxSize = 5;
            Vector3 baseVelocity = @base.particleEmitter.worldVelocity;
            baseVelocity.y = 3;
            @base.particleEmitter.worldVelocity = baseVelocity;
            @base.particleEmitter.minEnergy = 0.2f;
            @base.particleEmitter.maxEnergy = 0.8f;
        }
        if (point_monitor.LEVEL == 3) {
            body.particleEmitter.minSize = 3;
            body.particleEmitter.maxSize = 3;
            Vector3 bodyVelocity = body.particleEmitter.worldVelocity;
            bodyVelocity.y = 10;
            body.particleEmitter.worldVelocity = bodyVelocity;
            body.particleEmitter.minEnergy = 3;
            body.particleEmitter.maxEnergy = 6;
            @base.particleEmitter.minSize = 3;
            @base.particleEmitter.maxSize = 5;
            Vector3 baseVelocity = @base.particleEmitter.worldVelocity;
            baseVelocity.y = 3;
            @base.particleEmitter.worldVelocity = baseVelocity;
            @base.particleEmitter.minEnergy = 0.8f;
            @base.particleEmitter.maxEnergy = 0.8f;
        }
        if (point_monitor.LEVEL == 4) {
            body.particleEmitter.minSize = 3;
            body.particleEmitter.maxSize = 3;
            Vector3 bodyVelocity = body.particleEmitter.worldVelocity;
            bodyVelocity.y = 13;
            body.particleEmitter.worldVelocity = bodyVelocity;
            body.particleEmitter.minEnergy = 3;
            body.particleEmitter.maxEnergy = 6;
            @base.particleEmitter.minSize = 3;
            @base.particleEmitter.maxSize = 5;
            Vector3 baseVelocity = @base.particleEmitter.worldVelocity;
            baseVelocity.y = 3;
            @base.particleEmitter.worldVelocity = baseVelocity;
            @base.particleEmitter.minEnergy = 1;
            @base.particleEmitter.maxEnergy = 2;
        }
    }
    public virtual void Main() {}
}
