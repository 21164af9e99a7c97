using System.Collections.Generic;
using System.Drawing;

namespace SectionDao.Faults
{
    /// <summary>
    /// 断层: a fault picked on a section, as (trace index, time in ms) points.
    /// </summary>
    public class Fault : List<PointF>
    {
    }
}
