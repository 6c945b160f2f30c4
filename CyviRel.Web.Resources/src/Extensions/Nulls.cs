namespace CyviRel.Web.Resources.Extensions
{
    /// <summary>
    /// The value that stands for "no value" of a type, as scripts read it.
    /// </summary>
    public class Nulls<T>
    {
        public Nulls(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}
