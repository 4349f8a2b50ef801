/*
 * Converts points between RD grid coordinates and WGS84 latitude/longitude by way of an
 * intermediate BesselCoordinate. RdToWgs84 chains rd2bessel, which inverts a conformal sphere
 * mapping followed by a stereographic projection, with bessel2wgs84, a linear shift. Wgs84ToRd
 * runs wgs842bessel and then bessel2rd. The static constants are the class's only shared state and
 * are never written, so calls may come in any order.
 */
using System;

namespace ConvertWGS2RD
{
    class wgs2rd
    {
        //RD-constants
        static private double x0 = 155000;//RD-coordinates of Amersfoort
        static private double y0 = 463000;
        /// <summary>
        /// k and bigr are only used as the product 2 * k * bigr, the scale between half-angle
        /// tangents and grid distance.
        /// </summary>
        static private double k = 0.9999079;
        static private double bigr = 6382644.571;
        /// <summary>
        /// m and n map an ellipsoid isometric latitude q to the sphere's as n * q + m, and n also
        /// scales longitude differences from lambda0.
        /// </summary>
        static private double m = 0.003773953832;
        static private double n = 1.00047585668;
        /// <summary>
        /// lambda0 and b0 are in radians: the centre longitude and the centre latitude on the
        /// sphere.
        /// </summary>
        static private double lambda0 = 0.09403203752153931;
        static private double b0 = 0.9096847567472087;
        static private double e = 0.08169683122;

        public struct WGS84Coordinate
        {
            public double Latitude;
            public double Longitude;

            public override string ToString()
            {
                return string.Format("({0},{1})", Latitude, Longitude);
            }
        }

        public struct RdCoordinate {
            public double x;
            public double y;

            public RdCoordinate(double x, double y)
            {
                this.x = x;
                this.y = y;
            }
        }


        /// <summary>
        /// Latitude phi and longitude lambda in degrees, as produced by rd2bessel and wgs842bessel.
        /// </summary>
        public struct BesselCoordinate
        {
            public double phi;
            public double lambda;
        }

        public static WGS84Coordinate RdToWgs84(RdCoordinate rdCoordinate)
        {
            BesselCoordinate besselCoordinate = rd2bessel(rdCoordinate);

            return bessel2wgs84(besselCoordinate);
        }

        public static RdCoordinate Wgs84ToRd(WGS84Coordinate wgsCoordinate)
        {
            BesselCoordinate besselCoordinate = wgs842bessel(wgsCoordinate);

            return bessel2rd(besselCoordinate);
        }

        private static BesselCoordinate rd2bessel(RdCoordinate rdCoordinate)
        {
            BesselCoordinate besselCoordinate = new BesselCoordinate();
            double dx;
            double dy;
            double r;
            double sa;
            double sb;
            double sinc;
            double cosc;
            double c;
            double atanc;
            double esq;
            double phi;
            double lambda;
            double psi;
            int counter;
            double q;
            double lat;

            dx = rdCoordinate.x - x0;
            dy = rdCoordinate.y - y0;
            r = Math.Sqrt(dx * dx + dy * dy);
            // At the origin the direction is undefined, so sa and sb are zeroed. With r = 0, atanc
            // is 0, phi becomes sin(b0), c becomes b0 and lambda is 0, so the longitude comes out
            // as lambda0.
            if (r != 0)
            {
                sa = (rdCoordinate.x - x0) / r;
                sb = (rdCoordinate.y - y0) / r;
            }
            else
            {
                sa = 0;
                sb = 0;
            }

            // Angular distance from the centre, inverting the plane radius 2kR·tan(c/2) used in
            // bessel2rd.
            atanc = Math.Atan2(r, (k * 2 * bigr)) * 2;
            cosc = Math.Cos(atanc);
            sinc = Math.Sin(atanc);

            // phi holds the sine of the sphere latitude and psi its cosine, and c is that latitude
            // recovered with Acos.
            phi = sb * Math.Cos(b0) * sinc + Math.Sin(b0) * cosc;
            esq = phi * phi;
            psi = 1 - esq;

            psi = Math.Sqrt(psi);
            c = Math.Acos(psi);

            // Sine of the sphere longitude difference, then divided by n to undo the scaling
            // applied in bessel2rd.
            lambda = sa * sinc / psi;
            lambda = Math.Asin(lambda);
            besselCoordinate.lambda = lambda / n + lambda0;//lon

            // q is the sphere's isometric latitude, and psi is reused for the ellipsoid's,
            // obtained by inverting n * q + m.
            q = Math.Log(Math.Tan(c / 2.0 + Math.PI / 4.0));
            psi = (q - m) / n;

            lat = Math.Atan(Math.Exp(psi)) * 2.0 - Math.PI / 2.0;

            // Fixed-point iteration that starts from the spherical estimate in lat and re-adds the
            // e-dependent term at each new estimate. It always runs exactly four passes, with no
            // convergence test.
            for (counter = 1; counter <= 4; counter++)
            {
                lambda = e / 2.0 * Math.Log((e * Math.Sin(lat) + 1) / (1 - e * Math.Sin(lat)));
                besselCoordinate.phi = Math.Atan(Math.Exp(psi + lambda)) * 2.0 - Math.PI / 2.0;
                lat = besselCoordinate.phi;
            }

            // Radians to degrees, matching the unit that bessel2rd and bessel2wgs84 expect.
            besselCoordinate.lambda = besselCoordinate.lambda / Math.PI * 180.0;
            besselCoordinate.phi = besselCoordinate.phi / Math.PI * 180.0;
            return besselCoordinate;

        }

        private static RdCoordinate bessel2rd(BesselCoordinate besselCoordinate)
        {
            RdCoordinate rdCoordinate = new RdCoordinate();

            double lat = besselCoordinate.phi / 180 * Math.PI;
            double lon = besselCoordinate.lambda / 180 * Math.PI;

            double phiBessel;
            double qBessel;
            double psiBessel;
            double psitabsBessel;
            double inBetweenParam;
            double yStar;

            double theta;

            double yParam;
            double zParam;

            double sb;

            double ha;
            double hb;
            double s2bsq;
            double si;
            double sc;
            double sinfibacosb0;

            // The ellipsoid isometric latitude (log-tan minus the e term) is mapped to the sphere
            // and turned back into a sphere latitude.
            phiBessel = Math.Log(Math.Tan(lat / 2.0 + Math.PI / 4.0));
            inBetweenParam = e / 2.0 * Math.Log((e * Math.Sin(lat) + 1.0) / (1.0 - e * Math.Sin(lat)));

            qBessel = phiBessel - inBetweenParam;
            psiBessel = n * qBessel + m;

            phiBessel = Math.Atan(Math.Exp(psiBessel)) * 2.0 - Math.PI / 2.0;

            yStar = n * (lon - lambda0);

            ha = Math.Sin((phiBessel - b0) / 2.0);
            hb = Math.Sin(yStar / 2.0);

            // s2bsq is sin²(c/2) for the angular distance c from the centre. From it, sb is
            // cos(c/2), si is sin(c/2), psitabsBessel is sin c and sc is cos c.
            s2bsq = ha * ha + hb * hb * Math.Cos(phiBessel) * Math.Cos(b0);

            sb = Math.Sqrt(1 - s2bsq);
            si = Math.Sqrt(s2bsq);
            sinfibacosb0 = si / sb;
            psitabsBessel = si * 2 * sb;

            sc = 1 - s2bsq * 2;

            // theta and yParam are the sine and cosine of the direction from the centre, and they
            // split the radius into x and y.
            theta = Math.Sin(yStar) * Math.Cos(phiBessel) / psitabsBessel;

            yParam =
                (Math.Sin(phiBessel) - Math.Sin(b0) * sc) / (Math.Cos(b0) * psitabsBessel);

            // The stereographic plane radius 2kR·tan(c/2).
            zParam = k * 2 * bigr * sinfibacosb0;

            rdCoordinate.x = zParam * theta + x0;

            rdCoordinate.y = zParam * yParam + y0;

            return rdCoordinate;
        }

        /// <summary>
        /// Linear correction about 52°N, 5°E, in units of 0.00001 degree. At phi = 52 and lambda =
        /// 5 it yields 52 − 0.00096862 and 5 − 0.00037902.
        /// </summary>
        private static WGS84Coordinate bessel2wgs84(BesselCoordinate besselCoordinate)
        {
            double besselphdeg = besselCoordinate.phi - 52;
            double besselladeg = besselCoordinate.lambda - 5;

            double latitude = -96.862 - besselphdeg * 11.714f - besselladeg * 0.125;
            double longitude = besselphdeg * 0.329f - 37.902 - besselladeg * 14.667;

            WGS84Coordinate result = new WGS84Coordinate();
            result.Latitude = besselCoordinate.phi + latitude * 0.00001;
            result.Longitude = besselCoordinate.lambda + longitude * 0.00001;


            return result;
        }

        /// <summary>
        /// Evaluates the same expression at the WGS84 point and subtracts it, so it undoes
        /// bessel2wgs84 only approximately.
        /// </summary>
        private static BesselCoordinate wgs842bessel(WGS84Coordinate wgsCoordinate)
        {
            BesselCoordinate result = new BesselCoordinate();
            double wgsphdeg = wgsCoordinate.Latitude - 52;
            double wgsladeg = wgsCoordinate.Longitude - 5;

            double bessellatitude = -96.862 - wgsphdeg * 11.714f - wgsladeg * 0.125;
            double bessellongitude = wgsphdeg * 0.329f - 37.902 - wgsladeg * 14.667;

            result.phi = wgsCoordinate.Latitude - bessellatitude * 0.00001;
            result.lambda = wgsCoordinate.Longitude - bessellongitude * 0.00001;

            return result;
        }
    }
}
