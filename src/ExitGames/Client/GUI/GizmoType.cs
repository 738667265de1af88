namespace ExitGames.Client.GUI
{
    /// <summary>
    /// Defines the shape and style of the displayed gizmo.
    /// </summary>
    public enum GizmoType
    {

        /// <summary>
        /// Will draw a wireframe sphere around the object.
        /// </summary>
        WireSphere,

        /// <summary>
        /// Will draw a solid (flat) sphere around the object.
        /// </summary>
        Sphere,

        /// <summary>
        /// Will draw a wireframe cube around the object.
        /// </summary>
        WireCube,

        /// <summary>
        /// Will draw a solid (flat) cube around the object.
        /// </summary>
        Cube
    }
}
