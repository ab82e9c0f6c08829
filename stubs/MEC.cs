// Stand-in for the More Effective Coroutines asset, which no registry serves: WeatherKeepCount
// imports its namespace and calls nothing from it.
namespace MEC
{
}
