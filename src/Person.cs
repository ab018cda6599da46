/*
 * Holds a person's name, number and date of birth; Program passes one instance as a report's data
 * source.
 */
using System;

namespace ConsoleApp3
{
    public class Person
    {
        public string Name { get; set; }
        public int Number { get; set; }
        public DateTime DOB { get; set; }

        public Person(string name, int number, DateTime dob)
        {
            Name = name;
            Number = number;
            DOB = dob;
        }

        public Person() { }
    }


}
