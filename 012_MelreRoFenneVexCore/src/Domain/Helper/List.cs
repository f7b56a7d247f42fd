namespace MelreRo.FenneVex.Domain.Helper
{
    /// <summary>
    /// A pair of values: an order and what is known about its printing.
    /// </summary>
    public class List<T1, T2>
    {
        public T1 t1 { get; private set; }
        public T2 t2 { get; private set; }

        public void setT1(T1 value)
        {
            t1 = value;
        }

        public void setT2(T2 value)
        {
            t2 = value;
        }

        public T1 getT1()
        {
            return t1;
        }
    }
}
