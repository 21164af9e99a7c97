using System.Collections.Generic;
using System.Drawing;

namespace SectionDao.Horzn
{
    /// <summary>
    /// 层位: a horizon picked on a section, as (trace index, time in ms) points.
    /// </summary>
    public class Horizon : List<PointF>
    {
    }
}
