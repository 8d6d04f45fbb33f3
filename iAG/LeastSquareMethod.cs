/*
 * Fits the straight line y = Gradient * x + InterceptY to accumulated points. addParameter appends
 * points, calcParameter computes the gradient, intercept and Sigma from every point added so far,
 * and getY evaluates the fitted line.
 */
using System;
using System.Collections.Generic;

namespace com.bridenia.iAG
{
    /// <summary>
    /// 最小二乗法による直線 y = Gradient * x + InterceptY の当てはめ
    /// </summary>
    public class LeastSquareMethod
    {
        private List<double> xList = new List<double>();
        private List<double> yList = new List<double>();
        private double gradient;
        private double interceptY;
        private double sigma;

        public double Gradient
        {
            get { return gradient; }
        }

        public double InterceptY
        {
            get { return interceptY; }
        }

        // standard deviation of the residuals
        public double Sigma
        {
            get { return sigma; }
        }

        public void addParameter(double x, double y)
        {
            xList.Add(x);
            yList.Add(y);
        }

        /// <summary>
        /// Points are never cleared, so each call refits over every point ever added. The
        /// properties stay 0 until this method has run.
        /// </summary>
        public void calcParameter()
        {
            int n = xList.Count;
            double sx = 0, sy = 0, sxx = 0, sxy = 0;
            for (int i = 0; i < n; i++)
            {
                sx += xList[i];
                sy += yList[i];
                sxx += xList[i] * xList[i];
                sxy += xList[i] * yList[i];
            }
            // For example, the points (0,1), (1,3) and (2,5) give n=3, sx=3, sy=9, sxx=5 and
            // sxy=13. Then d=6, gradient=(39-27)/6=2 and intercept=(9-6)/3=1. When d is 0, as with
            // no points or with all x equal, the gradient is forced to 0 and the intercept becomes
            // the mean of y.
            double d = n * sxx - sx * sx;
            gradient = (d == 0) ? 0 : (n * sxy - sx * sy) / d;
            interceptY = (n == 0) ? 0 : (sy - gradient * sx) / n;

            double ss = 0;
            for (int i = 0; i < n; i++)
            {
                double r = yList[i] - getY(xList[i]);
                ss += r * r;
            }
            // The sum of squared residuals is divided by n rather than n-1, and the result is 0
            // when there are no points.
            sigma = (n == 0) ? 0 : Math.Sqrt(ss / n);
        }

        public double getY(double x)
        {
            return gradient * x + interceptY;
        }
    }
}
