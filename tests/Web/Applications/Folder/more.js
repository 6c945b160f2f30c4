var greeting = "Hello from the folder";
