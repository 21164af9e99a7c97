namespace Base.Geo.Geo3D
{
    /// <summary>
    /// 三维点. Empty (NaN coordinates) stands for no point.
    /// </summary>
    public class Point3D
    {
        public static Point3D Empty { get; } = new Point3D(double.NaN, double.NaN, double.NaN);

        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }
        public bool IsEmpty { get { return double.IsNaN(X); } }
    }
}
