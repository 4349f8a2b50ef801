/*
 * Colours a map of countries by backtracking, so that no country shares a colour with any country
 * in its own neighbour list. CreateMap must run first to size the arrays. SetAdjacency then fills
 * each row. Explore then assigns colours 1 to AvailableColors in index order and leaves the result
 * in mapColors, where 0 means uncoloured.
 */
namespace fenmeLin
{
    public class ColoredMap
    {
        /// <summary>
        /// Neighbour indices per country. okToColor reads only the row of the country being
        /// coloured, so a link listed in one row only constrains that one country.
        /// </summary>
        private int[][] map;
        /// <summary>
        /// Holds the colour of each country, indexed like map. Explore writes colours into it and
        /// resets a country to 0 when it backtracks.
        /// </summary>
        public int[] mapColors;

        private int availableColors = 4;

        public void CreateMap(int numberOfCountries)
        {
            map = new int[numberOfCountries][];
            mapColors = new int[numberOfCountries];

            for (int i = 0; i < numberOfCountries; i++)
            {
                mapColors[i] = 0;
                // Empty rows let okToColor and ToString run on countries whose neighbours were
                // never set.
                map[i] = new int[0];
            }
        }

        public void SetAdjacency(int country, int[] neighbours)
        {
            map[country] = neighbours;
        }

        public int AvailableColors
        {
            get { return availableColors; }
            set { availableColors = value; }
        }


        public bool okToColor(int country, int color)
        {
            int neigbourCountry;

            // check neighbours
            for (int u = 0; u < map[country].Length; u++)
            {
                neigbourCountry = map[country][u];

                // Uncoloured neighbours hold 0, so a colour from 1 upward only clashes with
                // neighbours that are already coloured.
                if (mapColors[neigbourCountry] == color) return false;
            }
            return true;
        }

        public override string ToString()
        {
            string matrix = "";

            for (int i = 0; i < map.Length; i++)
            {
                string line = "";

                for (int j = 0; j < map[i].Length; j++)
                {
                    // Each row prints like "[2] -> 0, 3, ", with a trailing separator and a CRLF
                    // line end.
                    line += string.Format("{0}, ", map[i][j]);
                }

                matrix += string.Format("[{0}] -> {1}\r\n", i, line);
            }

            return matrix;
        }

        public bool Explore(int country, int color)
        {
            int newColor;

            // if all countries have been coloured
            if (country >= map.Length) return true;

            // are any of the neighbours coloured with 'color'
            if (okToColor(country, color))
            {
                // color this country
                mapColors[country] = color;

                //  explore additional colours for the next country
                for (newColor = 1; newColor <= availableColors; newColor++)
                {
                    // The first complete colouring stops the search. For example, with three
                    // countries, Explore(0, 1) colours country 0 with 1 and tries each colour on
                    // country 1, then on country 2, and Explore(3, c) returns true.
                    if (Explore(country + 1, newColor)) return true;
                }
            }

            // uncolour this country
            mapColors[country] = 0;
            // This is reached when the colour clashes or no colour fits the later countries.
            // Resetting to 0 lets the caller's loop try its next colour against a clean state.
            return false;
        }

        public void printMap()
        {
            for (int i = 0; i < mapColors.Length; i++)
            {
                // Shows one blocking message box per country.
                System.Windows.Forms.MessageBox.Show("map[" + i + "] is " + mapColors[i]);
            }
        }

    }
}
