/*
 * Exposes the application key as a public static, writable string field.
 */
namespace Jalvabex.Sports.Server.Services
{
  public  class StringConstant
    {
      public StringConstant() { }
      public static string AppKey = "YOUR_APP_KEY";
    }

  
}
