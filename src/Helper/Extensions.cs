/*
 * Conversion helpers used across the app. They turn any sequence into an ObservableCollection, and
 * copy the same eight fields of a FoodItem into a new Breakfast, Lunch, Dinner or Else row. They
 * also map a NavigateTo value to the relative page URI to load, and scale nutrient values in
 * proportion to a quantity.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MyCalManager.Data;
using MyCalManager.Model;

namespace MyCalManager.Helper
{
    public static class Extensions
    {
       /// <summary>
       /// Enumerates the source once and adds items in their original order; a null source throws
       /// NullReferenceException at the foreach.
       /// </summary>
       public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> coll)
       {
           var c = new ObservableCollection<T>();
           foreach (var e in coll)
           {
               c.Add(e);
           }
           return c;
       }

       /// <summary>
       /// ID is copied as well, so the new meal row carries the FoodItem's ID instead of getting a
       /// fresh one here.
       /// </summary>
       public static Breakfast ToBreakfastItem(this FoodItem item)
       {
           return new Breakfast {
               ID = item.ID,
               Item = item.Item,
               Kal = item.Kal,
               Kh = item.Kh,
               Menge = item.Menge,
               WWPoints = item.WWPoints,
               Eiweiss = item.Eiweiss,
               Fett = item.Fett
           };
       }

       /// <summary>
       /// Each known target maps to a XAML page path relative to the application, for example
       /// NavigateTo.Main gives "View/MainContent.xaml".
       /// </summary>
       public static Uri EnumToURI(this NavigateTo Item)
       {
           switch (Item)
           {
               case NavigateTo.Main:
                   return new Uri("View/MainContent.xaml",UriKind.RelativeOrAbsolute);
               case NavigateTo.User:
                   return new Uri("View/UserView.xaml", UriKind.RelativeOrAbsolute);
               case NavigateTo.Statistik:
                   return new Uri("View/StatistikView.xaml", UriKind.RelativeOrAbsolute);
               case NavigateTo.NewDay:
                   return new Uri("View/NewDay.xaml", UriKind.RelativeOrAbsolute);
               // Any value without a case, including undefined enum numbers, yields null, so
               // callers must check before navigating.
               default:
                   return null;
           }
               
       }

       public static Lunch ToLunchItem(this FoodItem item)
       {
           return new Lunch
           {
               ID = item.ID,
               Item = item.Item,
               Kal = item.Kal,
               Kh = item.Kh,
               Menge = item.Menge,
               WWPoints = item.WWPoints,
               Eiweiss = item.Eiweiss,
               Fett = item.Fett
           };
       }

       public static Dinner ToDinnerItem(this FoodItem item)
       {
           return new Dinner
           {
               ID = item.ID,
               Item = item.Item,
               Kal = item.Kal,
               Kh = item.Kh,
               Menge = item.Menge,
               WWPoints = item.WWPoints,
               Eiweiss = item.Eiweiss,
               Fett = item.Fett
           };
       }

       public static Else ToElseItem(this FoodItem item)
       {
           return new Else
           {
               ID = item.ID,
               Item = item.Item,
               Kal = item.Kal,
               Kh = item.Kh,
               Menge = item.Menge,
               WWPoints = item.WWPoints,
               Eiweiss = item.Eiweiss,
               Fett = item.Fett
           };
       }

       /// <summary>
       /// Scales a per-100 value to a quantity b, for example a = 250 and b = 40 gives (250 * 40) /
       /// 100 = 100; the result is not rounded.
       /// </summary>
       public static decimal dreisatz(decimal a, decimal b)
       {
           return (a * b) / 100;
       }

       /// <summary>
       /// Calculates the dreisatz
       /// </summary>
       /// <param name="a">current value</param>
       /// <param name="b">Menge</param>
       /// <param name="origMenge">Original Menge</param>
       public static decimal dreisatz(decimal a, decimal b,decimal origMenge)
       {
           //for Testing Purpose i have rounded to 2 here
           return Math.Round(((a * b) / origMenge),2);
       }

    }

}
