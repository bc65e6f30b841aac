/*
 * Ordering values for startup components: SceneStarter (-2) sorts before InputManager (-1).
 */
namespace ObnoZo.Core
{
    public static class CoreConst
    {
        public enum ExecutionOrder
        {
            SceneStarter = -2,
            InputManager = -1,
        }
    }
}
