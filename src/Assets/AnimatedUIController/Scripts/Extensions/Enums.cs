/*
 * Option sets for the UI animator: animation kinds, effects, loop modes and modifiers, plus
 * UpdateBehaviour, a callback that takes a frame's delta time and returns a float.
 */
namespace EasyUIAnimator
{
    public enum AnimationType
    {
        MOVE,
        SCALE,
        ROTATION,
        IMAGE,
        GROUP
    }

    public enum Effects
    {
        NONE,
        SPRING,
        WAVE,
        EXPLOSION
    }

    public enum Loop
    {
        NONE,
        LOOP,
        PING_PONG
    }

    public enum Modifiers
    {
        LINEAR,
        QUAD_IN,
        QUAD_OUT,
        CUB_IN,
        CUB_OUT,
        POLY_IN,
        POLY_OUT,
        SIN,
        TAN,
        CIRCULAR_IN,
        CIRCULAR_OUT
    }

    public delegate float UpdateBehaviour(float deltaTime);
}
