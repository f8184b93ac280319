namespace WelmeLio.Core.Forms.CommandStructure.Extension
{
    public static class Parameters
    {
        /// <summary>
        /// The argument at the index when the array holds one of type T there; otherwise the default.
        /// </summary>
        public static T GetParameterAt<T>(this object[] parameters, int index, T defaultValue)
        {
            if (parameters != null && index >= 0 && index < parameters.Length && parameters[index] is T value)
                return value;
            return defaultValue;
        }
    }
}
