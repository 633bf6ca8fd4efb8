/*
 * An AbstractDatabase of RouteSettings assets with no members of its own.
 */
using elbeRo.Database;

namespace Caravan.Route
{
	public class RouteDatabase : AbstractDatabase<RouteSettings>
	{
	}

}
